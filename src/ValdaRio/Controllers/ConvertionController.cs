using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using ValdaRio.Models;
using SourceAFIS;
using ValdaRio.Helpers;
using System.Net.Http.Headers;

namespace ValdaRio.Controllers
{
    [Route("api/v1/convert")]
    [ApiController]
    public class ConvertionController : ControllerBase
    {
        [HttpPost]
        public JsonResult POST(ConvertRequest request)
        {
            APIResponse<String> response = new APIResponse<String>();
            try
            {
                if (VersionHelper.isCompatible(request.version)){
                    //Convert RequestImage Data from Base64 to ByteArray. This is because the image data is represented as Base64.
                    request.imageData = Base64Helper.fixValue(request.imageData);
                    var bytes = Convert.FromBase64String(request.imageData);
                    //Create FingerPrint Template from Image Data and Convert it to ByteArray.
                    var template = new FingerprintTemplate(new FingerprintImage(bytes));
                    //Convert FingerPrint Image from ByteArray to Base64.
                    //This is because the image data is represented as Base64.
                    var convertedTemplate = template.ToByteArray();
                    response.data = System.Convert.ToBase64String(convertedTemplate, 0,
                          convertedTemplate.Length);
                    response.success = true;
                }
                else
                {
                    response.message = ErrorMessagesHelper.getIncompatibilityErrorMessage();
                }
                return new JsonResult(response);
            }
            catch (Exception ex)
            {
                response.message = "Something went wrong. Error: " + ex.Message + " -> " + ex.ToString();
                Console.WriteLine(response.message);
                return new JsonResult(response);
            }
        }
    }
}
