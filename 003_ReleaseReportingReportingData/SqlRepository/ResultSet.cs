/*
 * Wraps the "Model" entity ResultSet, which carries only an integer key Id with change
 * notification and no relationships.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="ResultSet")]
    public class ResultSet : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ResultSet object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static ResultSet CreateResultSet(global::System.Int32 id)
        {
            // Only the key can be set, so a new instance is complete once Id is assigned.
            ResultSet resultSet = new ResultSet();
            resultSet.Id = id;
            return resultSet;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Reported before and after the store so the tracker sees both the old and the new
                // key.
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;

        #endregion

    }
}
