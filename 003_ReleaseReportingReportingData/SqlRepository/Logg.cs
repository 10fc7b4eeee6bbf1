/*
 * Entity for one log entry: key, message, method name, integer level, timestamp and client text.
 * Every setter reports the change to the tracking context on both sides of the assignment, and the
 * string setters accept null through SetValidValue's nullable flag. No relationship names Logg, so
 * Client is plain text rather than a link to the Clients set. Entries are queued through AddToLogg
 * and written on SaveChanges.
 */
namespace Melrania.ReleaseReporting.ReportingData.SqlRepository
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Model", Name="Logg")]
    public class Logg : EntityObject
    {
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
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// Message and Method may be null; the true passed to SetValidValue allows it.
        /// </summary>
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                this.ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Message");
            }
        }
        private global::System.String _Message;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Method
        {
            get
            {
                return _Method;
            }
            set
            {
                this.ReportPropertyChanging("Method");
                _Method = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Method");
            }
        }
        private global::System.String _Method;
    
        /// <summary>
        /// Level is a required integer with no range check here; an entry that never sets it
        /// carries 0.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Level
        {
            get
            {
                return _Level;
            }
            set
            {
                this.ReportPropertyChanging("Level");
                _Level = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Level");
            }
        }
        private global::System.Int32 _Level;
    
        /// <summary>
        /// Required; an entry created without setting it holds DateTime.MinValue.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                // ReportPropertyChanging has to run before the write so a tracked entry's original
                // Date is captured; with the order swapped, the new value would be recorded as the
                // original.
                this.ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        [EdmScalarProperty(IsNullable=true)]
        [DataMember()]
        public global::System.String Client
        {
            get
            {
                return _Client;
            }
            set
            {
                this.ReportPropertyChanging("Client");
                _Client = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Client");
            }
        }
        private global::System.String _Client;

        #endregion

    }
}
