/*
 * Holds sixteen values plus HangBiaoShi as private fields behind plain get/set properties, with no
 * validation or conversion between them, so whatever is set is read back unchanged. It is marked
 * Serializable, so field-based .NET serializers can write it, and they record the private field
 * names rather than the property names. A freshly built instance has null strings, zero longs,
 * false flags and DateTime.MinValue for ChuangJianShiJian until a caller fills it.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类RiZhi_RiZhi_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class RiZhi_RiZhi_Model
    {
        /// <summary>
        /// The explicit empty constructor keeps a public parameterless constructor in place even if
        /// another constructor is added, so code that creates instances with no arguments keeps
        /// compiling.
        /// </summary>
        public RiZhi_RiZhi_Model()
        { }
        #region Model

        private long _id;
        private string _biaoti;
        private string _neirong;
        private long _suoshufenlei;
        private string _fenleimingchen;
        /// <summary>
        /// The four bool flags default to false, so an unset flag reads the same as one explicitly
        /// set to false.
        /// </summary>
        private bool _shifouweibo;
        /// <summary>
        /// An unset _chuangjianshijian reads DateTime.MinValue, which cannot be told apart from
        /// that value being set on purpose.
        /// </summary>
        private DateTime _chuangjianshijian;
        private long _siteid;
        private long _userid;
        private string _nickname;
        private bool _shifoutupian;
        private bool _shifouyinpin;
        private bool _shifoushipin;
        private string _fujianziyuan;
        private long _dianjishu;
        private long _pinglunshu;

        /// <summary>
        /// Renaming any of these private fields changes the names that field-based serialization
        /// writes, so data serialized under the old names would no longer map onto the new ones.
        /// </summary>
        private long _hangbiaoshi;
        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string BiaoTi
        {
            set { _biaoti = value; }
            get { return _biaoti; }
        }
        public string NeiRong
        {
            set { _neirong = value; }
            get { return _neirong; }
        }
        public long SuoShuFenLei
        {
            set { _suoshufenlei = value; }
            get { return _suoshufenlei; }
        }
        public string FenLeiMingChen
        {
            set { _fenleimingchen = value; }
            get { return _fenleimingchen; }
        }
        public bool ShiFouWeiBo
        {
            set { _shifouweibo = value; }
            get { return _shifouweibo; }
        }
        public DateTime ChuangJianShiJian
        {
            set { _chuangjianshijian = value; }
            get { return _chuangjianshijian; }
        }
        /// <summary>
        /// siteid, userid and nickname use lowercase property names, unlike the other properties;
        /// serializers and reflection see these exact spellings.
        /// </summary>
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string nickname
        {
            set { _nickname = value; }
            get { return _nickname; }
        }
        public bool ShiFouTuPian
        {
            set { _shifoutupian = value; }
            get { return _shifoutupian; }
        }
        public bool ShiFouYinPin
        {
            set { _shifouyinpin = value; }
            get { return _shifouyinpin; }
        }
        public bool ShiFouShiPin
        {
            set { _shifoushipin = value; }
            get { return _shifoushipin; }
        }
        public string FuJianZiYuan
        {
            set { _fujianziyuan = value; }
            get { return _fujianziyuan; }
        }
        public long DianJiShu
        {
            set { _dianjishu = value; }
            get { return _dianjishu; }
        }
        public long PingLunShu
        {
            set { _pinglunshu = value; }
            get { return _pinglunshu; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
     
        #endregion Model

    }
}
