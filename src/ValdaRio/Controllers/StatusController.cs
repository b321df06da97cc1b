/*
 * Answers a POST handshake that reports whether the caller's version is compatible with the server
 * version, returning a fixed confirmation text on success and the shared incompatibility message
 * otherwise. It reuses ConvertRequest as the body type but reads only its version field.
 */
using DordeLio.Constants;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using ValdaRio.Helpers;
using ValdaRio.Models;
using System.Net.Http.Headers;

namespace ValdaRio.Controllers
{
    [Route("api/v1/status")]
    [ApiController]
    public class StatusController : ControllerBase
    {
        [HttpPost]
        public JsonResult POST(ConvertRequest request)
        {
            APIResponse<String> response = new APIResponse<String>();
            try
            {
                // Compatibility compares only the first dot-separated segment; see
                // VersionHelper.isCompatible.
                if (VersionHelper.isCompatible(request.version))
                {
                    response.data = "Comunicación establecida.";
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
                // Exceptions are logged to the console and returned in the message with success
                // left false, so the caller still gets a JSON body.
                response.message = "Something went wrong. Error: " + ex.Message + " -> " + ex.ToString();
                Console.WriteLine(response.message);
                return new JsonResult(response);
            }
        }
    }
}
