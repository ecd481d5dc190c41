/*
 * Requires each implementing entity to expose a string Id that can be read and set.
 */
namespace NorriDor.Business.Contracts
{
    public interface IBusinessEntity
    {
        string Id {get;set;}
    }
}
