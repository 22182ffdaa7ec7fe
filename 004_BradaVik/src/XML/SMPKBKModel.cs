using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace BradaVik.XML
{
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.datacontract.org/2004/07/SMPDBK")]
    [XmlRootAttribute(Namespace = "http://schemas.datacontract.org/2004/07/SMPDBK", IsNullable = false)]
    public class SMPKBKModel
    {

        private string _damNameField;

        private string _damNIDIDField;

        private string _modelField;

        private string _wselPriorBreachField;

        private string _whtBreachField;

        private string _pkDischargeField;

        private string _damLatField;

        private string _damLongField;

        private string _outputLocationField;

        private string _mdxOutputLocationField;

        /// <remarks/>
        public string DAMName
        {
            get
            {
                return this._damNameField;
            }
            set
            {
                this._damNameField = value;
            }
        }

        /// <remarks/>
        public string DAMNIDID
        {
            get
            {
                return this._damNIDIDField;
            }
            set
            {
                this._damNIDIDField = value;
            }
        }

        /// <remarks/>
        public string Model
        {
            get
            {
                return this._modelField;
            }
            set
            {
                this._modelField = value;
            }
        }

        /// <remarks/>
        public string WSELPriorBreach
        {
            get
            {
                return this._wselPriorBreachField;
            }
            set
            {
                this._wselPriorBreachField = value;
            }
        }

        /// <remarks/>
        public string WHTBreach
        {
            get
            {
                return this._whtBreachField;
            }
            set
            {
                this._whtBreachField = value;
            }
        }

        /// <remarks/>
        public string PKDischarge
        {
            get
            {
                return this._pkDischargeField;
            }
            set
            {
                this._pkDischargeField = value;
            }
        }

        /// <remarks/>
        public string DAMLat
        {
            get
            {
                return this._damLatField;
            }
            set
            {
                this._damLatField = value;
            }
        }

        /// <remarks/>
        public string DAMLong
        {
            get
            {
                return this._damLongField;
            }
            set
            {
                this._damLongField = value;
            }
        }

        /// <remarks/>
        public string OutputLocation
        {
            get
            {
                return this._outputLocationField;
            }
            set
            {
                this._outputLocationField = value;
            }
        }

        /// <remarks/>
        public string MDXOutputLocation
        {
            get
            {
                return this._mdxOutputLocationField;
            }
            set
            {
                this._mdxOutputLocationField = value;
            }
        }
    }


}
