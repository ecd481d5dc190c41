using SQLite;

namespace NorriDor.Business.Contracts
{
    /// <summary>
    /// Base of the stored entities; Id is the table's primary key.
    /// </summary>
    public abstract class BusinessEntityBase : IBusinessEntity
    {
        [PrimaryKey]
        public string Id { get; set; }
    }
}
