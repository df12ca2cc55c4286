/*
 * An entity with no members of its own, built only by calling BaseEntity's constructor.
 */
using System.ComponentModel.DataAnnotations;

namespace VALRELIO.Contracts.Model
{
    public class AverageResponseTime : BaseEntity
    {
        public AverageResponseTime()
            : base()
        { }
    }
}
