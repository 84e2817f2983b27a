/*
 * Reads appSettings values and turns missing ones into empty strings, then uses them to build SQL
 * Server connection strings. A connection string is either taken whole from a setting or, for one
 * special instance name, assembled from four settings and cached in a static field. A private
 * overload builds one from XML elements and, when IsEncrypt is on, runs the user id and password
 * through Decrypt. The class also has DES/Base64 encryption, a shortened MD5 hex digest, file
 * deletion, and HttpContext helpers for the application path and client IP.
 */
using System;
using System.Text;
using System.Configuration;
using System.Security.Cryptography;
using System.IO;
using System.Xml;
using System.Web;

namespace BralaRia.ClassManager
{
    public class PubConstant
    {

        #region 得到AppSetting中的键值项
        /// <summary>
        /// 得到AppSetting中的键值项
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public static string GetAppString(string Name)
        {
            // Any exception while reading configuration yields "" as well, so callers only ever
            // see "" for a key that is absent or unreadable.
            try
            {
                return CheckString(ConfigurationManager.AppSettings[Name]);
            }
            catch
            {
                return "";
            }
        }
        #endregion

        public static string CheckString(string str)
        {
            // Null becomes "", so callers can test settings against "" without a null check.
            return (str == null) ? "" : str;
        }



        #region 获取数据库连接字符串
        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <param name="InstanceName"></param>
        /// <returns></returns>
        public static string GetConnectionString(string InstanceName)
        {
            // Any other name is treated as an appSettings key whose value is already a complete
            // connection string.
            if (InstanceName != "ralnedexWAP_Check")
            {
                return GetAppString(InstanceName);
            }
            else
            {
                // An empty cache means it has not been built yet. Even with all four settings
                // missing, the assembled string is non-empty ("data source=;initial
                // catalog=;..."), so it is still cached.
                if (KL_ConnectionString != "")
                {
                    return KL_ConnectionString; 
                }
                else
                {
                    KL_ConnectionString = "data source=" + PubConstant.GetAppString("KL_SQL_SERVERIP") + ";initial catalog=" + PubConstant.GetAppString("KL_DatabaseName") + ";user id=" + PubConstant.GetAppString("KL_SQL_UserName") + ";password=" + PubConstant.GetAppString("KL_SQL_PassWord");
                    return KL_ConnectionString;
                }
            }
        }

        /// <summary>
        /// The instance field is read on each construction, while the static one below is read
        /// once, when the type is initialized.
        /// </summary>
        private string InstanceName = GetAppString("InstanceName");

        public static string _InstanceName = GetAppString("InstanceName");

        /// <summary>
        /// Shared by every caller in the AppDomain once GetConnectionString has filled it.
        /// </summary>
        private static string KL_ConnectionString = "";

        private static string GetConnectionString(XmlElement Server, XmlElement Security, XmlElement DataBaseName, XmlElement Uid, XmlElement PassWord)
        {
            string isEncrypt = GetAppString("IsEncrypt");
            string key = GetAppString("EncryptKey");
            // ToLower makes the flag case-insensitive, so "True" also turns on decryption. Only
            // the user id and password are decrypted; the server and database names are always
            // used as stored.
            if (!string.IsNullOrEmpty(isEncrypt) && isEncrypt.ToLower() == "true")
            {

                return "data source=" + Server.GetAttribute("value") + ";initial catalog=" + DataBaseName.GetAttribute("value") + ";user id=" + Decrypt(Uid.GetAttribute("value"), key) + ";password=" + Decrypt(PassWord.GetAttribute("value"), key);

            }
            else
            {
                return "data source=" + Server.GetAttribute("value") + ";initial catalog=" + DataBaseName.GetAttribute("value") + ";user id=" + Uid.GetAttribute("value") + ";password=" + PassWord.GetAttribute("value");
            }
        }

        /// <summary>
        /// Returns the first element whose name attribute equals Value once both are trimmed, so "
        /// db " matches "db". Returns null when nothing matches.
        /// </summary>
        private static XmlElement GetElementByAttributeName(XmlNodeList list, string Value)
        {
            foreach (XmlNode node in list)
            {
                string att = ((XmlElement)node).GetAttribute("name");
                if (!string.IsNullOrEmpty(att) && att.Trim() == Value.Trim())
                {
                    return node as XmlElement;
                }
            }

            return null;

        }
        #endregion

        #region 对字符串进行DES/Base64算法的加密
        /// <summary>
        ///  对字符串进行DES/Base64算法的加密
        /// </summary>
        /// <param name="pToEncrypt">要加密的字符串</param>
        /// <param name="sKey">密钥</param>
        /// <returns></returns>
        public static string Encrypt(string pToEncrypt, string sKey)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
                // DES takes an 8-byte key, so sKey must be 8 ASCII characters or the setter
                // throws. The same bytes are also set as the IV, and Decrypt does the same so the
                // two round-trip.
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    // Pads and writes the last block into the MemoryStream before its bytes are
                    // read.
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                // ToArray still works after closing the CryptoStream has closed the MemoryStream.
                string str = Convert.ToBase64String(ms.ToArray());
                ms.Close();

                return str;
            }
        }


        /// <summary>
        /// 对DES加密后的字符串进行解密
        /// </summary>
        /// <param name="pToDecrypt">要解密的字符串</param>
        /// <param name="sKey">密钥</param>
        /// <returns></returns>
        public static string Decrypt(string pToDecrypt, string sKey)
        {
            // Base64 is decoded first, so malformed text throws FormatException before DES runs. A
            // wrong key or damaged data typically throws CryptographicException at FlushFinalBlock
            // during padding removal.
            byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                string str = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
                return str;
            }
        }
        #endregion

        #region MD5加密
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string md5(string str)
        {
            Byte[] b = Encoding.UTF8.GetBytes(str);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            Byte[] md5bytes = md5.ComputeHash(b);
            // BitConverter gives 32 uppercase hex characters once the dashes are removed.
            // Substring(8, 16) keeps characters 8 to 23, which are hash bytes 4 to 11, so the
            // result is always 16 characters long.
            return BitConverter.ToString(md5bytes).Replace("-", "").Substring(8, 16);
        }

        #endregion

        #region 获取应用程序路径
        /// <summary>
        /// 获取应用程序路径
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                // A root application ("/") becomes empty, so callers can write ApplicationPath +
                // "/page" without a double slash. This needs a current HTTP request.
                string path = System.Web.HttpContext.Current.Request.ApplicationPath;
                return path == "/" ? string.Empty : path;
            }
        }
        #endregion

        #region 删除图片
        /// <summary>
        /// 删除图片
        /// </summary>
        public static bool FilePicDelete(string path)
        {
            bool r = false;
            FileInfo objFI = new FileInfo(path);
            // Returns false when the file does not exist, and true only after Delete succeeds.
            if (objFI.Exists)
            {
                objFI.Delete();
                r = true;
            }
            return r;
        }
        #endregion

        #region 获取客户端IP地址
        /// <summary>
        /// 获取客户端IP地址
        /// </summary>
        public static string IPAddress
        {
            get
            {
                HttpRequest Request = System.Web.HttpContext.Current.Request;
                // A non-empty X-Forwarded-For header wins and is returned as received. Otherwise
                // REMOTE_ADDR is used, and if that is empty, UserHostAddress.
                string result = !string.IsNullOrEmpty(Request.ServerVariables["HTTP_X_FORWARDED_FOR"]) ? Request.ServerVariables["HTTP_X_FORWARDED_FOR"] : Request.ServerVariables["REMOTE_ADDR"];
                if (result == null || result == "")
                    result = Request.UserHostAddress;
                return result;
            }
        }
        #endregion

    }
}
