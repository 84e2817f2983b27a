/*
 * Business layer over the user DAL. Each public method forwards its arguments unchanged to the
 * matching DAL method and returns its result, adding no validation, caching or transactions. It
 * covers user records, sid and login checks, existence checks on username, nickname and email,
 * removal of online records, and list and paging queries. Those queries return either DataSet or
 * lists of user models. Site and user ids are long in some methods and string in others, exactly
 * as each DAL signature needs, so callers must convert to suit the method they call.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;

namespace BralaRia.ClassManager.BLL
{
    /// <summary>
    ///USER业务逻辑类
    /// </summary>
    public class user_BLL
    {


        /// <summary>
        /// The instance name picks the DAL used by every later call on this object.
        /// </summary>
        public user_BLL(string InstanceName)
        {
            _InstanceName = InstanceName;
            dal = new BralaRia.ClassManager.DAL.user_DAL(InstanceName);
        }

        #region  BasicMethod
        /// <summary>
        /// Set once in the constructor and shared by all methods of this object.
        /// </summary>
        private readonly BralaRia.ClassManager.DAL.user_DAL dal;
        /// <summary>
        /// Static, so all user_BLL instances share one value, and each new instance replaces it.
        /// </summary>
        private static string _InstanceName = "";
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.user_Model model)
        {
            // The int from the DAL is returned unchanged. Its meaning is set by the DAL.
            return dal.Add(model);
        }
        /// <summary>
        /// 获取站点信息
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model getSiteInfo(string siteid)
        {
            // Here siteid is a string, unlike the long site ids of GetPassFormID and SetUserSID.
            return dal.getSiteInfo(siteid);
        }
        /// <summary>
        /// 根据用户ID获取用户
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetPassFormID(long siteid, long userid)
        {
            // The lookup is by site and user id together, both as long.
            return dal.GetPassFormID(siteid,userid);
        }
        /// <summary>
        /// Writes sid for the user named by siteid and userid. Nothing is returned, so the caller
        /// cannot tell from here whether a row changed.
        /// </summary>
        public void SetUserSID(long siteid, long userid, string sid)
        {
            dal.SetUserSID(siteid, userid, sid);
        }
        /// <summary>
        /// 根据用户名获取用户
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetPassFormUsername(long siteid, string username)
        {
            return dal.GetPassFormUsername(siteid, username);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(BralaRia.ClassManager.Model.user_Model model)
        {
            // Update, UpdateUser and UpdateUser_WAP each send the same model type to a different
            // DAL method. Which columns each one writes is decided in the DAL, not here.
            dal.Update(model);
        }
        /// <summary>
        /// 更新用户
        /// </summary>
        public void UpdateUser(BralaRia.ClassManager.Model.user_Model model)
        {
            dal.UpdateUser(model);
        }
        public void UpdateUserEndTime(long siteid,long userid, DateTime ds)
        {
            // ds is passed as given, with no range or time-zone handling in this layer.
            dal.UpdateUserEndTime(siteid,userid, ds);
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        public void UpdateUser_WAP(BralaRia.ClassManager.Model.user_Model model)
        {
            dal.UpdateUser_WAP(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long HangBiaoShi)
        {
            
            dal.Delete(HangBiaoShi);
        }
        public BralaRia.ClassManager.Model.user_Model GetModel(string UserName, string PassWord)
        {

            // The password goes to the DAL exactly as received. This layer does not transform it.
            return dal.GetModel(UserName, PassWord);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetUserModel(string strWhere)
        {

            // The condition string is forwarded unchanged. No checks are made here.
            return dal.GetUserModel(strWhere);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model GetModel(long HangBiaoShi)
        {

            return dal.GetModel(HangBiaoShi);
        }
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            return dal.GetListCount(strWhere);
        }
        public long UpdateSQL(string strSQL)
        {
            // Sends caller-built SQL text to the DAL and returns the DAL's long result. The
            // statement is not inspected here.
            return dal.UpdateSQL(strSQL);
        }
        /// <summary>
        /// 判断用户是否登录
        /// </summary>
        public bool isLogin(string siteid,string userid,string ip)
        {
            // All three values are strings, so numeric ids must be converted by the caller first.
            return dal.isLogin(siteid, userid, ip);
        }
        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        public bool isHasExistUsername(string username)
        {
            // Returns bool. isHasExistUserName below differs only in one capital letter and
            // returns string. C# treats the two as separate methods, so callers choose by the
            // return type they need.
            return dal.isHasExistUsername(username);
        }
        /// <summary>
        /// 获取其它用户昵称
        /// </summary>
        public string GetNicknameFromID(string siteid,string touserid)
        {
            return dal.GetNicknameFromID(siteid, touserid);
        }
        public string isExistFromEmail(string siteid, string totype, string toname, string toemail)
        {
            // Returns a string rather than a bool. How the result is built is left to the DAL.
            return dal.isExistFromEmail(siteid, totype, toname, toemail);
        }
        /// <summary>
        /// 判断sid是否存在
        /// </summary>
        public bool isExistFromSid(string siteid, string sid, string email)
        {
            // Takes the site id, sid and email together as strings and returns the DAL's bool.
            return dal.isExistFromSid(siteid, sid, email);
        }
        /// <summary>
        /// 判断昵称是否存在
        /// </summary>
        public bool isHasExistNickname(string siteid,string nickname)
        {
            return dal.isHasExistNickname(siteid, nickname);
        }
        /// <summary>
        /// 判断邮箱是否存在
        /// </summary>
        public bool isHasExistEmail(string siteid, string email)
        {
            return dal.isHasExistEmail(siteid, email);
        }
        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        public string isHasExistUserName(string username)
        {
            return dal.isHasExistUserName(username);
        }
        public long userActionTime(string siteid, string userid, string ip, string timetype)
        {
            // timetype is forwarded as text and the DAL's long result comes back unchanged.
            return dal.userActionTime(siteid, userid, ip, timetype);
        }
        /// <summary>
        /// 删除离线
        /// </summary>
        public void DelOnline(string siteid, string delTime)
        {
            // delTime is a string, so any date format it needs is up to the caller and the DAL.
            dal.DelOnline(siteid, delTime);
        }
        /// <summary>
        /// 根据ID查出用户信息
        /// </summary>
        public BralaRia.ClassManager.Model.user_Model getUserInfo(string userid, string siteid)
        {
            // The arguments run userid then siteid, the reverse of GetNicknameFromID and most
            // other methods here. Swapping them compiles without error, since both are strings.
            return dal.getUserInfo(userid, siteid);
        }




        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
        {
            return dal.GetList(PageSize, PageIndex, OrderType, strWhere);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 分页获取数据列表(多表联查)
        /// </summary>
        public DataSet GetViewList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            return dal.GetViewList(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        public int UserDelAll(string strUserID)
        {
            // strUserID is one string, whatever form the DAL expects for it. The int result is
            // returned as is.
            return dal.UserDelAll(strUserID);
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        public int UserDelAllPeople(string strUserID, string Managerlvl)
        {
            // Same as UserDelAll but also passes Managerlvl. The DAL applies it.
            return dal.UserDelAllPeople(strUserID, Managerlvl);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Forwards an empty filter to GetList(string). It returns whatever the DAL gives for
            // that filter.
            return GetList("");
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_Model> GetSiteListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            // The paging values are long here, while the GetList overloads above use int. Pass the
            // type each method declares.
            return dal.GetSiteListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获取论坛管理员
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_Model> GetBBSadmin(string sql)
        {
            // Takes SQL text from the caller and returns user models built by the DAL.
            return dal.GetBBSadmin(sql);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_Model> GetUserListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
        {
            return dal.GetUserListVo(PageSize, PageIndex, strWhere, ShowFldName, OrderfldName, TotalCount, OrderType);
        }
        /// <summary>
        /// 获取总数量
        /// </summary>
        public long GetUserVoListCount(string strWhere)
        {
            // Returns long, while GetListCount returns int. The two call different DAL methods.
            return dal.GetUserVoListCount(strWhere);
        }
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.user_Model> GetUserListVo(string strWhere)
        {
            // The unpaged list version of GetUserListVo. It takes only a condition string.
            return dal.GetUserListVo(strWhere);
        }
         
        #endregion  BasicMethod
    }
}
