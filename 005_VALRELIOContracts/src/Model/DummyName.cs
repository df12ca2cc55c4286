/*
 * DummyName is an abstract serializable entity with a name, a language and a user-created flag,
 * and each subclass supplies its own image URI string.
 */
using System;
using System.Reflection;
using log4net;

namespace VALRELIO.Contracts.Model
{
    [Serializable]
    public abstract class DummyName : BaseEntity
    {
        public abstract string GetImageUriString();
        public int Id { get; set; }
        public String Name { get; set; }
        public Language Language { get; set; }
        public Boolean IsUserCreated { get; set; }

        /// <summary>
        /// Starts empty. Subclasses can set it, for example when they build their image URI.
        /// </summary>
        protected String _imageSubFolder = String.Empty;

        public DummyName(String name)
        {
            Name = name;
        }

        public override string ToString()
        {
            return this.Name;
        }
        /// <summary>
        /// There is one logger for DummyName, which is the type whose code runs this initializer,
        /// and all subclasses share it.
        /// </summary>
        protected static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
