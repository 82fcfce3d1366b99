/*
 * Calls StartUploadPDF on the Upload web service with the given document number, the same call
 * PDFUpload.UploadBackground makes before it sends any file.
 */
namespace ZWCAD.Cylaria.PowerPlugin.SystemCommon.PDFUploadManager.PDFDelete
{
    class PDFDelete
    {
        /// <summary>
        /// 开始增量上传PDF
        /// </summary>
        /// <param name="myDanJuBianHao">当前图纸的单据编号</param>
        public static void FromDatabase(string myDanJuBianHao)
        {
            object[] parameters = { myDanJuBianHao };
            ZWCAD.Cylaria.PowerPlugin.Global.SystemCommon.WebServiceInvoke.WebServcieDynamicInvoke.InvokeWebServiceMethord("Upload", "StartUploadPDF", parameters);
        }
    }
}
