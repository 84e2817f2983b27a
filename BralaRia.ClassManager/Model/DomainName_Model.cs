/*
 * Holds one record as public properties, each reading and writing its own private field with no
 * validation, conversion or link to any other property, so values can be set in any order. A new
 * instance holds 0 in every long and null in every string. Because the class is [Serializable],
 * the private fields rather than the properties form the serialized state. Several properties
 * therefore differ in casing from the fields they store to: ID over _id, isJump over _isjump,
 * isUseDNS over _isusedns, siteDates over _sitedates and isCheck over _ischeck.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类DomainName。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DomainName_Model
    {
        #region Model
        /// <summary>
        /// Exposed as ID in upper case, unlike most of the other models here, which use id, so code
        /// that looks the property up by name must match ID.
        /// </summary>
        private long _id;
        private string _domain;
        private string _realpath;
        private long _length;
        /// <summary>
        /// This and the other flag-like values (_isusedns, _ischeck, _isclose) are long, not bool:
        /// the setters accept any long, so whatever values are allowed is decided by callers, not
        /// here.
        /// </summary>
        private long _isjump;
        private string _filter;
        private string _title;
        private string _siteimg;
        private string _sitebanner;
        private string _email;
        private string _tel;
        private string _copyright;
        private long _siteid;
        private long _sitespace;
        private long _isusedns;
        /// <summary>
        /// Typed long, not DateTime, so no date conversion happens in this class; the number a
        /// caller stores is returned unchanged.
        /// </summary>
        private long _sitedates;
        private long _ischeck;
        private long _hangbiaoshi;
        private long _isclose;
        private string _remark;
        /// <summary>
        /// The infolock, infoclose and infodomainname properties come before their backing fields
        /// further down; C# allows this, and the fields still start as null.
        /// </summary>
        public string infolock
        {
            set { _infolock = value; }
            get { return _infolock; }
        }
        public string infoclose
        {
            set { _infoclose = value; }
            get { return _infoclose; }
        }
        public string infodomainname
        {
            set { _infodomainname = value; }
            get { return _infodomainname; }
        }
        /// <summary>
        /// Backing fields for the three info* properties above; they are private fields of a
        /// [Serializable] class, so they are serialized like every other field.
        /// </summary>
        private string _infolock;
        private string _infoclose;
        private string _infodomainname;
        public long isclose
        {
            set { _isclose = value; }
            get { return _isclose; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string domain
        {
            set { _domain = value; }
            get { return _domain; }
        }
        public string realpath
        {
            set { _realpath = value; }
            get { return _realpath; }
        }
        public long length
        {
            set { _length = value; }
            get { return _length; }
        }
        public long isJump
        {
            set { _isjump = value; }
            get { return _isjump; }
        }
        public string filter
        {
            set { _filter = value; }
            get { return _filter; }
        }
        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string siteimg
        {
            set { _siteimg = value; }
            get { return _siteimg; }
        }
        public string sitebanner
        {
            set { _sitebanner = value; }
            get { return _sitebanner; }
        }
        public string email
        {
            set { _email = value; }
            get { return _email; }
        }
        public string tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        public string copyright
        {
            set { _copyright = value; }
            get { return _copyright; }
        }
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        public long sitespace
        {
            set { _sitespace = value; }
            get { return _sitespace; }
        }
        /// <summary>
        /// The property name isUseDNS differs in casing from its field _isusedns, so name-based
        /// lookups see isUseDNS while field-based serialization sees _isusedns.
        /// </summary>
        public long isUseDNS
        {
            set { _isusedns = value; }
            get { return _isusedns; }
        }
        public long siteDates
        {
            set { _sitedates = value; }
            get { return _sitedates; }
        }
        public long isCheck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
