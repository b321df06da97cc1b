/*
 * Exposes a GET liveness endpoint that answers without reading any input, so a caller can check
 * that the service is reachable without the version check the other endpoints perform.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using ValdaRio.Models;
using ValdaRio.Helpers;
using System.Net.Http.Headers;

namespace ValdaRio.Controllers
{
    [Route("api/v1/health")]
    [ApiController]
    public class HealthController : ControllerBase
    {
        [HttpGet]
        public JsonResult Get()
        {
            APIResponse<String> response = new APIResponse<String>();
            try
            {
                // The try branch always sets data to "ok" with success true; the catch branch only
                // mirrors the error shape of the other controllers.
                response.data = "ok";
                response.success = true;
    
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
