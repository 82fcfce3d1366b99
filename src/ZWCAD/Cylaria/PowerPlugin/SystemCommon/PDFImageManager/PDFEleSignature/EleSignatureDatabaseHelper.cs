/*
 * Fetches a user's signature image bytes from the UserSignature service's GetFileBytes method,
 * using the user id. Any failure, including a result that is not a byte array, returns null. The
 * stamping methods shown treat null as nothing to stamp.
 */
using ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke;
using System;

namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFImageManager.PDFEleSignature
{
    class EleSignatureDatabaseHelper
    {
        public static byte[] GetEleSignatureFromDatabase(int userId)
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
