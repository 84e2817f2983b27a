/*
 * Holds one flat record of 30 values, each kept in a private field behind a plain get/set property
 * with no checks, conversions or side effects. The fields fall into a first group of 26 and, after
 * a blank line, a group of four (typename, typepath, type, remark). Callers fill the record by
 * assigning properties and read it back the same way; nothing ties any two values together or
 * requires an order of assignment.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// With [Serializable], .NET runtime serialization writes the private fields by name, so
    /// renaming a backing field such as _needmoney changes the stored form even if the public
    /// property name stays the same.
    /// </summary>
    [Serializable]
    public class ClassSystypeView_Model
    {
        /// <summary>
        /// Numeric values use long, so values beyond the int range fit; an unset long reads 0,
        /// which cannot be told apart from a stored 0.
        /// </summary>
        private long _classid;
        private long _childid;
        private long _userid;
        private string _classname;
        private long _typeid;
        private string _position;
        private string _smallimg;
        private string _siteimg;
        private long _sitelist;
        private string _siterowremark;
        private string _sitedowntip;
        private long _hits;
        private long _articlenum;
        private string _adminusername;
        private string _introduce;
        private long _rank;
        /// <summary>
        /// _creatdate holds DateTime.MinValue until it is assigned, because DateTime is a value
        /// type.
        /// </summary>
        private DateTime _creatdate;
        private long _ismodel;
        private long _ishidden;
        /// <summary>
        /// String fields start as null, not empty, so any reader of a string property here must
        /// handle null.
        /// </summary>
        private string _password;
        /// <summary>
        /// _needmoney and _submoney are strings, so no numeric check or rounding happens here; a
        /// caller doing arithmetic must parse them and handle text that does not parse.
        /// </summary>
        private string _needmoney;
        private string _submoney;
        private string _allowuser;
        private string _topicid;
        private string _bbsface;
        private string _bbstype;

        /// <summary>
        /// type is a long kept apart from typeid, and nothing here keeps the two in step.
        /// </summary>
        private string _typename;
        private string _typepath;
        private long _type;
        private string _remark;

        public long classid
        {
            get => _classid;
            set => _classid = value;
        }

        public long childid
        {
            get => _childid;
            set => _childid = value;
        }

        public long userid
        {
            get => _userid;
            set => _userid = value;
        }

        public string classname
        {
            get => _classname;
            set => _classname = value;
        }

        public long typeid
        {
            get => _typeid;
            set => _typeid = value;
        }

        public string position
        {
            get => _position;
            set => _position = value;
        }

        public string smallimg
        {
            get => _smallimg;
            set => _smallimg = value;
        }

        public string siteimg
        {
            get => _siteimg;
            set => _siteimg = value;
        }

        public long sitelist
        {
            get => _sitelist;
            set => _sitelist = value;
        }

        public string siterowremark
        {
            get => _siterowremark;
            set => _siterowremark = value;
        }

        public string sitedowntip
        {
            get => _sitedowntip;
            set => _sitedowntip = value;
        }

        public long hits
        {
            get => _hits;
            set => _hits = value;
        }

        public long articlenum
        {
            get => _articlenum;
            set => _articlenum = value;
        }

        public string adminusername
        {
            get => _adminusername;
            set => _adminusername = value;
        }

        public string introduce
        {
            get => _introduce;
            set => _introduce = value;
        }

        public long rank
        {
            get => _rank;
            set => _rank = value;
        }

        public DateTime creatdate
        {
            get => _creatdate;
            set => _creatdate = value;
        }

        public long ismodel
        {
            get => _ismodel;
            set => _ismodel = value;
        }

        public long ishidden
        {
            get => _ishidden;
            set => _ishidden = value;
        }

        public string password
        {
            get => _password;
            set => _password = value;
        }

        /// <summary>
        /// needMoney maps to _needmoney despite the different casing, and the camel-cased
        /// properties that follow (subMoney, allowUser, topicID, bbsFace, bbsType) do the same, so
        /// a rename must touch both names.
        /// </summary>
        public string needMoney
        {
            get => _needmoney;
            set => _needmoney = value;
        }

        public string subMoney
        {
            get => _submoney;
            set => _submoney = value;
        }

        public string allowUser
        {
            get => _allowuser;
            set => _allowuser = value;
        }

        public string topicID
        {
            get => _topicid;
            set => _topicid = value;
        }

        public string bbsFace
        {
            get => _bbsface;
            set => _bbsface = value;
        }

        public string bbsType
        {
            get => _bbstype;
            set => _bbstype = value;
        }

        public string typename
        {
            get => _typename;
            set => _typename = value;
        }

        public string typepath
        {
            get => _typepath;
            set => _typepath = value;
        }

        public long type
        {
            get => _type;
            set => _type = value;
        }

        public string remark
        {
            get => _remark;
            set => _remark = value;
        }
    }
}
