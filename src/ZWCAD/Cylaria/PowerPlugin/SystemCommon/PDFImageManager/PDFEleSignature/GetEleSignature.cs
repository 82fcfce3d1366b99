/*
 * Calls the UserSignature service's GetFileBytes method with a user id and returns the result as
 * bytes. Any exception, such as a failed cast, gives null, and the stamping methods skip null.
 */
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using System;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature
{
    class GetEleSignature
    {
        public static byte[] FromDatabase(int userId)
        {
            try
            {
                //获取电子签名
                object[] parameters = { userId };
                object resultObj = WebServcieDynamicInvoke.InvokeWebServiceMethord("UserSignature", "GetFileBytes", parameters);
                byte[] resultBytes = (byte[])resultObj;
                return resultBytes;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
