/*
 * Gives callers one business-layer entry point for ClassSystypeView records. Every call is
 * forwarded unchanged to one ClassSystypeView_DAL object that the constructor builds. Single
 * records are keyed by a long HangBiaoShi value. With no try/catch anywhere, any exception from
 * the data layer reaches the caller as is.
 */
using System.Web;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace BralaRia.ClassManager.BLL
{
    public class ClassSystypeView_BLL
    {
        private readonly BralaRia.ClassManager.DAL.ClassSystypeView_DAL dal;
        /// <summary>
        /// Static, so every instance of this class shares it, and each constructor call overwrites
        /// it with the newest InstanceName.
        /// </summary>
        static string _InstanceName = "";
        public ClassSystypeView_BLL(string InstanceName)
        {
            ClassSystypeView_BLL._InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.ClassSystypeView_DAL(InstanceName);
        }

        #region  基本方法
        public void Add(BralaRia.ClassManager.Model.ClassSystypeView_Model model)
        { dal.Add(model); }
        public void Update(BralaRia.ClassManager.Model.ClassSystypeView_Model model)
        { dal.Update(model); }
        public void Delete(long HangBiaoShi)
        { dal.Delete(HangBiaoShi); }
        public BralaRia.ClassManager.Model.ClassSystypeView_Model GetModel(long HangBiaoShi)
        { return dal.GetModel(HangBiaoShi); }
        public int GetListCount(string strWhere)
        { return dal.GetListCount(strWhere); }
        public DataSet GetList(string strWhere)
        { return dal.GetList(strWhere); }
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        { return dal.GetList(Top, strWhere, filedOrder); }
        /// <summary>
        /// Goes through this class's own one-argument GetList with an empty filter string, so
        /// changing that overload changes this one too.
        /// </summary>
        public DataSet GetAllList()
        { return GetList(""); }
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        { return dal.GetList(PageSize, PageIndex, OrderType, strWhere); }
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        { return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType); }

        #endregion  成员方法

    }
}
