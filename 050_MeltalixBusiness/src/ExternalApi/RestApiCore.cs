using Meltalix.Business.ExternalApiResults;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
using System.Net.Security;
using System.Threading.Tasks;


namespace Meltalix.Business.ExternalApi
{
    /// <summary>
    /// Subclasses must assign client before calling the request helpers.
    /// </summary>
    public class RestApiCore
    {
        protected RestClient client;

        public RestApiCore()
        {
            try
            {
                // Setting this process-wide callback replaces any callback set by another API
                // class.
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback
                    (
                       (sender, certificate, chain, errors) =>
                       { return errors == SslPolicyErrors.None; }
                    );
             
            }
            catch
            {
                throw new Exception("Błąd logowanie do usługi API programu TELRIVAN");
            }
        }


        protected ResponseResult GetResponseContent(string url, Method method, object model, int timeout)
        {
            // The request runs on a pool thread and is waited on synchronously, so the calling
            // thread blocks for the whole timeout at most.
            Task<ResponseResult> task1 = Task.Run(() =>
            {
                return GetResponseContentTask(url, method, model, timeout);
            });
            task1.Wait();

            return task1.Result;
        }


        protected ResponseResult GetResponseContentTask(string url, Method method, object model, int timeout)
        {
            ResponseResult result = new ResponseResult();
            ///Get method params from object
            if (method == Method.Get &&  model != null)
            {
                // For GET the model must be a Dictionary<string, string>. Any other type throws
                // InvalidCastException.
                var d = (System.Collections.Generic.Dictionary<string, string>)model;
                url = url + "?";
                foreach (var item in d)
                {
                    // Pairs are appended with no "&" between them and no escaping, so only
                    // single-pair dictionaries form a valid query.
                    url = url + item.Key + "=" + item.Value;
                }
            }

            var request = new RestRequest(url, method);
            request.Timeout = TimeSpan.FromMilliseconds(timeout);
            // Only POST sends the model as a JSON body.
            if (model != null && method == Method.Post)
            {
                request.AddJsonBody(model);
            }

            var response = client.Execute(request);

            result.StatusCode = response.StatusCode;

            // Any status other than 200, including other 2xx codes and transport failures reported
            // as status 0, marks the result as failed.
            if (response.StatusCode != HttpStatusCode.OK)
            {                
                result.OK = false;
            }

            result.ResponseContent = response.Content;

            return result;
        }

        protected T GetRestResponse<T>(string url, Method method, object model, int timeout = 40000)
        {
            ResponseResult result = GetResponseContent(url, method, model, timeout);
            return GetRestResponse<T>(result);
        }


        /// <summary>
        /// Virtual so that a subclass can change how a result is interpreted.
        /// </summary>
        protected virtual T GetRestResponse<T>(ResponseResult content)
        {
            if (content.OK)
            {
                if (!string.IsNullOrEmpty(content.ResponseContent))
                {
                    return JsonConvert.DeserializeObject<T>(content.ResponseContent);
                }
                else
                {
                    // An empty successful body yields a new default instance, which needs a public
                    // parameterless constructor. For string this throws.
                    return (T)Activator.CreateInstance(typeof(T));
                }
            }
            else
            {
                // The error text is the raw body, which can be empty when the server sent none.
                throw new Exception(content.ResponseContent);
            }
          
        }
    }
}
