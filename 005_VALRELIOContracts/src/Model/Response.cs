/*
 * Abstract stored entity for a test response that carries only an integer Id.
 */
namespace VALRELIO.Contracts.Model
{
    public abstract class Response : BaseEntity
    {
        public int Id { get; set; }
    }
}
