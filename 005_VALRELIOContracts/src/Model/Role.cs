/*
 * Stores a RoleName as an entity, and its ToString prints that name.
 */
namespace VALRELIO.Contracts.Model
{
    public class Role : BaseEntity
    {
        public int Id { get; set; }
        public RoleName Name { get; set; }

        public override string ToString()
        {
            return Name.ToString();
        }

        /// <summary>
        /// The parameterless constructor is private, so outside code must pass a RoleName.
        /// </summary>
        private Role() { }

        public Role(RoleName name)
        {
            Name = name;
        }
    }
}
