using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc;
using ValdaRio.Helpers;
using ValdaRio.Models;
using ValdaRio.Data;

using SourceAFIS;


namespace ValdaRio.Controllers
{
    [Route("api/v1/authenticate")]
    [ApiController]
    public class AuthenticationController : ControllerBase
    {
        [HttpPost]
        public async Task<JsonResult> POST(AuthenticateRequest request)
        {
            APIResponse<String> response = new APIResponse<String>();
            try
            {
                if (VersionHelper.isCompatible(request.version))
                {
                    //Convert Request Image Data from Base64 to Byte Array.
                    request.imageData = Base64Helper.fixValue(request.imageData);
                    var bytes = Convert.FromBase64String(request.imageData);
                    //Build Candidate Fingerprint Template to test agains all clients.
                    var candidateTemplate = new FingerprintTemplate(new FingerprintImage(bytes));
                    //Find out the best candidate to make a match. Required because the image quality is low.
                    var bestCandidate = getBestCandidate(candidateTemplate, Candidates.candidates);
                    //In case there is no a best candiate in the ArrayList
                    if (bestCandidate == null)
                    {
                        try
                        {
                            //First we pick up since 1000 clients per page to matching process.
                            var candidates = new List<Candidate>();
                            //We know the total pages only at runtime. So we use nextPage as the loop condition.
                            int? page = 0;
                            while (page != null)
                            {
                                //Get page of clients
                                var clientsPage = await getClientsPage(request.token, (int)page);

                                //Convert every queried client image data to byte array.
                                foreach (var client in clientsPage.records)
                                {
                                    var templateBytes = Convert.FromBase64String(client.fingerTemplate);
                                    //In case the Database contains any corrupted finnger template data
                                    if (templateBytes.Length != 0)
                                    {
                                        //Build SourceAFIS Template
                                        var template = new FingerprintTemplate(templateBytes);
                                        //Add SourceAFIS Template and Id client to prepared ArrayList to make a match.
                                        var candidate = new Candidate(client.id, template);
                                        candidates.Add(candidate);
                                    }
                                }

                                page = clientsPage.pagination.nextPage;
                            }

                            //Calculates BestCandidate
                            Candidates.candidates = candidates;
                            bestCandidate = getBestCandidate(candidateTemplate, candidates);

                            //In case there is bestCandidate client
                            if (bestCandidate != null)
                            {
                                response.data = bestCandidate.id;
                                response.success = true;
                            }
                            else
                            {
                                response.message = "El cliente no pudo ser identificado.";
                            }

                        }
                        catch (Exception ex)
                        {
                            response.message = "Something went wrong. Error: " + ex.Message + " -> " + ex.ToString();
                        }
                    }
                    else
                    {
                        response.data = bestCandidate.id;
                        response.success = true;
                    }
                }
                else
                {
                    response.message = ErrorMessagesHelper.getIncompatibilityErrorMessage();
                }
            }
            catch (Exception ex)
            {
                response.message = "Something went wrong. Error: " + ex.Message + " -> " + ex.ToString();
            }
            return new JsonResult(response);
        }

        /// <summary>
        /// To get pagination data. In this case we need to set "size = 1000" to make a matching process faster.
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static async Task<TablePage<Client>> getClientsPage(string token, int page)
        {
            CookieContainer cookieContainer = new CookieContainer();

            cookieContainer.Add(new System.Uri(RequestHelper.getBaseEnpoint()), new Cookie("__Secure-next-auth.session-token", token));
            cookieContainer.Add(new System.Uri(RequestHelper.getBaseEnpoint()), new Cookie("next-auth.session-token", token));

            var httpClientHandler = new HttpClientHandler()
            {
                CookieContainer = cookieContainer
            };

            using var httpClientWithCookies = new HttpClient(httpClientHandler);

            var response = await httpClientWithCookies.GetAsync(RequestHelper.getSyncClientDataEndpoint("", page, 1000, "createdAt", "desc"));

            var httpResponse = await response.Content.ReadFromJsonAsync<APIResponse<TablePage<Client>>>();

            return httpResponse.data;
        }


        /// <summary>
        /// Compares probe image data against all candidates to get the best matching measurement.
        /// </summary>
        /// <param name="probe"></param>
        /// <param name="candidates"></param>
        /// <returns></returns>
        public static Candidate getBestCandidate(FingerprintTemplate probe, List<Candidate> candidates)
        {
            var matcher = new FingerprintMatcher(probe);
            //Setting candidate to null.
            Candidate? bestCandidate = null;
            var bestScore = Double.NegativeInfinity;

            //Loops for each candidate on the candidates collection to make a match query with provided probe.
            foreach (var candidate in candidates)
            {
                //make a query to match probe agains candidate fingerPrint Template and store result as a number.
                var score = matcher.Match(candidate.template);
                //In case the score is greater than previous result from another Candidate, then store Candidate as a BestCandidate and score.
                if (score > bestScore)
                {
                    bestScore = score;
                    bestCandidate = candidate;
                }
            }
            double compatibility = 40;

            //if the best score is greater than compatibility value then return the bestCandidate as it is.
            if (bestScore >= compatibility)
            {
                return bestCandidate;
            }
            else
            {
                //Otherwise return null, so the clients get reloaded to match the process again.
                return null;
            }
        }
    }

}
