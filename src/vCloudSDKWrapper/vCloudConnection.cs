/*
 * Wraps a REST session with a cloud-management server behind blocking calls that send and receive
 * XML. Login builds two HTTP clients, picks an API version from the server's version list, posts
 * Basic credentials to the sessions endpoint, and copies the returned x-vcloud-authorization token
 * into both clients' default headers. Afterwards GetUrl, PutUrl, PostUrl and DeleteUrl send
 * requests through the Microsoft.Http client, serialize bodies and deserialize replies with cached
 * XmlSerializers, and retry within m_maxQueryRetry attempts. A 401 or 403 reply makes
 * CheckResponse call Relogin, which runs Login again with the stored server, user and password.
 * Login must succeed before any other request method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using vCloudSchema_31;
using Microsoft.Http;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace vCloudSDKWrapper
{
    /// <summary>
    /// Holds one server session: the base URL, the stored credentials, two HTTP clients that carry
    /// the token, the retry limit and a per-instance serializer cache.
    /// </summary>
    internal class vCloudConnection
    {
        /// <summary>
        /// Read only by Login, so it must be called before Login for the proxy setting to apply.
        /// </summary>
        public void SetBypassProxy(bool bypassProxy)
        {
            m_bypassProxy = bypassProxy;
        }

        /// <summary>
        /// Returns false instead of throwing: every failure is logged and caught, and on failure
        /// session stays null.
        /// </summary>
        public bool Login(string server, string user, string password, out SessionType session)
        {
            session = null;
            try
            {
                // Default to @system if no domain is specified
                if (!user.Contains('@'))
                {
                    // A user without a domain gets one, e.g. "admin" becomes "admin@system", which
                    // later makes Org "system".
                    user += "@system";
                }                

                // REST API URI
                m_baseUrl = string.Format("https://{0}", server);

                // Validate the server certificate.
                ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
                // Disable the Expect-100 protocol because the Content-Length of the PUT
                // request can be known before sending the payload so it is unnecessary.
                ServicePointManager.Expect100Continue = false;
                // Bypass Automatic proxy detection if needed
                if (m_bypassProxy)
                {
                    // WebRequest.DefaultWebProxy is process-wide, so this clears the proxy for
                    // every WebRequest in the process, not just this connection.
                    WebRequest.DefaultWebProxy = null;
                }

                //Http Stack 2.0 being used for supporting x-vcloud-authorization since it always adds header into request by default
                m_sysHttpClient = new System.Net.Http.HttpClient();
                // This client sends the unauthenticated version query and the login POST.
                m_sysHttpClient.BaseAddress = new Uri(m_baseUrl);
                
                // This client sends every later GET, PUT, POST and DELETE.
                m_httpClient = new Microsoft.Http.HttpClient(m_baseUrl);

                SupportedVersionsType supportedVersions = null;
                // The version list is fetched before any credentials are sent, so this request
                // carries no Authorization header.
                if (!GetObj<SupportedVersionsType>(REST_API_VERSIONS, out supportedVersions))
                {
                    vCloudLogger.debug("Failed to get vCloud API version to use");
                    return false;
                }

                // Loop through the list of supported api versions, pick the most agreeable version
                bool foundApi31 = false;
                bool foundApi90 = false;
                bool foundApi55 = false;
                // Each flag is set independently, so the order in which the server lists its
                // versions does not matter.
                foreach (VersionInfoType verInfo in supportedVersions.VersionInfo)
                {
                    if (verInfo.Version == "31.0")
                    {
                        // Use 'Version 31'
                        foundApi31 = true;
                    }
                    if (verInfo.Version == "9.0")
                    {
                        // Use 'Version 9'
                        foundApi90 = true;                        
                    }
                    if (verInfo.Version == "5.5")
                    {
                        // Use 'Version 5.5'
                        foundApi55 = true;
                    }
                }

                // Picks the highest known version that was found: a server listing "5.5" and "9.0"
                // gets "9.0", and one listing none of the three gets "1.5".
                string vCloudApiVersion = foundApi31 ? "31.0" : foundApi90 ? "9.0" : foundApi55 ? "5.5" : "1.5";

                vCloudLogger.debug("vCloud API version to use {0}", vCloudApiVersion);
                string authorization = null;
                // The result is a Basic header value built from "user:password" with the domain
                // already added.
                GetCredentials(user, password,out authorization);

                // Clearing first means the header set below is the only one sent, even if earlier
                // defaults were added.
                m_sysHttpClient.DefaultRequestHeaders.Clear();
                m_sysHttpClient.DefaultRequestHeaders.Add(AUTH_HEADER, authorization);                
                m_sysHttpClient.DefaultRequestHeaders.Add(ACCEPT_HEADER, "application/*;version=" + vCloudApiVersion);

                // The empty POST authenticates with the Basic header, and the Accept header asks
                // for the chosen API version.
                System.Net.Http.HttpResponseMessage loginResp = m_sysHttpClient.PostAsync(REST_API_SESSIONS, null).Result;
                if (!CheckLoginResponse(loginResp))
                    return false;

                vCloudLogger.debugLow("vCloud Post Sessions request is successful");
                var serializer = getSerializer(typeof(SessionType));
                // The reply body is the session document returned to the caller through session; a
                // body that does not deserialize throws into the generic catch.
                session = (SessionType)serializer.Deserialize(new StringReader(loginResp.Content.ReadAsStringAsync().Result));               

                // Update default headers for future http requests
                m_sysHttpClient.DefaultRequestHeaders.Remove(AUTH_HEADER);
                // From here on the token replaces the Basic credentials, so the password is not
                // sent on later requests. If the reply has no such header, GetValues throws and
                // Login returns false.
                m_sysHttpClient.DefaultRequestHeaders.Add(VCLOUD_AUTH_HEADER, loginResp.Headers.GetValues(VCLOUD_AUTH_HEADER));

                // We need to set this as default header - it cannot be set through request headers,
                // where other default headers are set
                // This is a Http Stack 1.0 client
                m_httpClient.DefaultHeaders.Add(ACCEPT_HEADER, "application/*;version=" + vCloudApiVersion);
                // Only the first token value is copied into the Microsoft.Http client's defaults.
                m_httpClient.DefaultHeaders.Add(VCLOUD_AUTH_HEADER, loginResp.Headers.GetValues(VCLOUD_AUTH_HEADER).First());

                // remember the connection credentials
                m_server = server;
                m_user = user;
                m_password = password;

                // For "admin@system", the second element is "system". For "admin@", it is empty,
                // so Org and IsConnectedToSytemOrg keep their earlier values.
                var userDomain = m_user.Split('@');
                if (userDomain.Length > 1 && !string.IsNullOrEmpty(userDomain[1]))
                {
                    Org = userDomain[1].Trim();
                    IsConnectedToSytemOrg = string.Equals("System", Org, StringComparison.CurrentCultureIgnoreCase);
                }
                // Get max retry setting
                CVVSWrapperLibManaged.CVPIWrapper helper = new CVVSWrapperLibManaged.CVPIWrapper();
                int connMaxRetry = 0;
                // A value of zero or below, including when the setting is absent and connMaxRetry
                // stays 0, keeps the current limit of 2.
                helper.getRegistryValue("nMaxVCloudQueryRetry", ref connMaxRetry, int.MinValue, int.MaxValue);
                if (connMaxRetry > 0)
                    m_maxQueryRetry = connMaxRetry;
                vCloudLogger.debugLow("Maximum query retry setting is {0}", m_maxQueryRetry);          

                return true;
            }
            catch (UnauthorizedAccessException ex)
            {
                vCloudLogger.debug("Failed to login. Check vCloud Credentials");
                vCloudLogger.error("Exception - {0}", ex.ToString());                    
                return false;
            }
            catch (Exception ex)
            {
                vCloudLogger.error("Exception - {0}", ex.ToString());                    
                return false;
            }
        }

        /// <summary>
        /// Disposes only the client used by the request methods; a later Login creates a new one.
        /// </summary>
        public bool Logout()
        {
            m_httpClient.Dispose();
            return true;
        }

        /// <summary>
        /// If the initial query attempt does not get through, we may want to try logging back in
        /// and try again
        /// </summary>
        private bool Relogin()
        {
            // Counts Login attempts. With m_maxQueryRetry at 2, there are at most two attempts
            // with one 2-second pause between them.
            int nQueryRetries = 0;
            do
            {
                if (nQueryRetries > 0)
                {
                    System.Threading.Thread.Sleep(2000);
                }
                nQueryRetries++;

                SessionType session;
                // Login rebuilds both clients and overwrites the token headers, so requests
                // retried after this use the new session.
                if (Login(m_server, m_user, m_password, out session))
                    return true;

            } while (nQueryRetries < m_maxQueryRetry);

            return false;
        }

        public void DumpUrl(string url)
        {
            HttpResponseMessage responseMsg = m_httpClient.Get(url);
            DumpResponse(responseMsg);
        }

        /// <summary>
        /// Returns null if every attempt failed. A caller that gets a message owns it and must
        /// dispose it.
        /// </summary>
        public HttpResponseMessage GetUrl(string url)
        {
            bool retry = false;
            int nQueryRetries=0;
            HttpResponseMessage responseMsg = null;
            do
            {                
                try
                {
                    if (nQueryRetries > 0)
                        System.Threading.Thread.Sleep(2000);
                    nQueryRetries++;

                    responseMsg = m_httpClient.Get(url);
                    if (m_debugResponses)
                        DumpResponse(responseMsg);
                    // A failed status leaves responseMsg null. retry tells the loop whether to try
                    // again, and it is true only after a 401 or 403 followed by a successful
                    // re-login.
                    if (!CheckResponse(responseMsg, out retry))
                    {
                        responseMsg = null;
                    }
                }
                catch (HttpStageProcessingException ex)
                {
                    vCloudLogger.error("Failed request GET {0}", url);
                    vCloudLogger.error("Exception - {0}", ex.ToString());
                    // A transport-stage exception always allows another attempt, unlike a bad
                    // status.
                    responseMsg = null;
                    retry = true;
                }
            } while (responseMsg == null && retry && nQueryRetries<m_maxQueryRetry);
            return responseMsg;
        }

        /// <summary>
        /// The type must match the root element of the reply XML; null means the request failed.
        /// </summary>
        public object GetUrl(string url, Type xmlType)
        {
            HttpResponseMessage responseMsg = GetUrl(url);            
            if (responseMsg == null)
                return null;
            using (responseMsg)
            {
                var serializer = getSerializer(xmlType);
                // The content was already buffered by DumpResponse only when m_debugResponses is
                // set; otherwise it is read straight from the reply.
                return responseMsg.Content.ReadAsXmlSerializable(serializer);
            }
        }

        /// <summary>
        /// Serializes body of type A as the PUT payload and deserializes the reply as B. It returns
        /// default(B) when every attempt failed.
        /// </summary>
        public B PutUrl<A, B>(string url, A body)
        {
            bool retry = false;
            int nQueryRetries = 0;
            HttpResponseMessage responseMsg = null;
            HttpContent putContent = null;
            do
            {
                try
                {
                    if (nQueryRetries > 0)
                        System.Threading.Thread.Sleep(2000);
                    // The content is rebuilt from body on every attempt, so each retry sends a
                    // complete new payload.
                    if (body != null)
                    {
                        XmlSerializer serializer = getSerializer(typeof(A));
                        var putStream = new MemoryStream();
                        serializer.Serialize(putStream, body);
                        putStream.Seek(0, SeekOrigin.Begin);
                        putContent = HttpContent.Create(putStream);
                        //validate the content
                        putContent.LoadIntoBuffer();
                        vCloudLogger.debug("Content-Type: {0}", "application/*+xml");
                        vCloudLogger.debug("{0}", putContent.ReadAsString());
                    }
                    else
                    {
                        putContent = HttpContent.CreateEmpty();
                    }

                    nQueryRetries++;
                    responseMsg = m_httpClient.Put(url, "application/*+xml", putContent);
                    DumpResponse(responseMsg);
                    // Same retry rules as GetUrl: only a successful re-login after 401 or 403, or
                    // a transport exception, leads to another attempt.
                    if (!CheckResponse(responseMsg, out retry))
                    {
                        responseMsg = null;
                    }
                }
                catch (HttpStageProcessingException ex)
                {
                    vCloudLogger.error("Failed request GET {0}", url);
                    vCloudLogger.error("Exception - {0}", ex.ToString());
                    responseMsg = null;
                    retry = true;
                }
            } while (responseMsg == null && retry && nQueryRetries<m_maxQueryRetry);

            // Skips deserialization when every attempt failed, so a caller cannot tell a failure
            // from an empty result when B is a class.
            if (responseMsg == null)
                return default(B);
            using (responseMsg)
            {
                XmlSerializer serializer = getSerializer(typeof(B));
                return (B)responseMsg.Content.ReadAsXmlSerializable(serializer);
            }
        }

        /// <summary>
        /// Returns the raw reply so the caller decides how to read it, or null after the last
        /// failed attempt. The caller must dispose a non-null result.
        /// </summary>
        public HttpResponseMessage PostUrl<A>(string url, A body)
        {
            bool retry = false;
            int nQueryRetries = 0;
            HttpResponseMessage responseMsg = null;
            HttpContent postContent = null;
            do
            {
                // POST retries wait 5 seconds, not the 2 seconds used by the other methods.
                if (nQueryRetries > 0)
                    System.Threading.Thread.Sleep(5000);
                try
                {                
                    if (body != null)
                    {
                        System.Xml.Serialization.XmlSerializer serializer = getSerializer(typeof(A));
                        var postStream = new MemoryStream();
                        serializer.Serialize(postStream, body);
                        postStream.Seek(0, SeekOrigin.Begin);
                        postContent = HttpContent.Create(postStream);
                        //validate the content
                        postContent.LoadIntoBuffer();
                        vCloudLogger.debug("Content-Type: {0}", "application/*+xml");
                        vCloudLogger.debug("{0}", postContent.ReadAsString());
                    }
                    else
                    {
                        postContent = HttpContent.CreateEmpty();
                    }

                    nQueryRetries++;

                    // An empty body gets an explicit "Content-Length: 0" default header. The
                    // header is added just before the Post call and removed right after it.
                    if (postContent.GetLength() == 0)
                        m_httpClient.DefaultHeaders.Add("Content-Length", "0");
                    responseMsg = m_httpClient.Post(url, "application/*+xml", postContent);
                    m_httpClient.DefaultHeaders.Remove("Content-Length");
                    DumpResponse(responseMsg);
                    if (!CheckResponse(responseMsg, out retry))
                    {
                        responseMsg = null;
                    }
                }
                catch (HttpStageProcessingException ex)
                {
                    vCloudLogger.error("Failed request POST {0}", url);
                    vCloudLogger.error("Exception - {0}", ex.ToString());
                    m_httpClient.DefaultHeaders.Remove("Content-Length");
                    responseMsg = null;
                    retry = true;
                }
            } while (responseMsg == null && retry && nQueryRetries < m_maxQueryRetry);
            return responseMsg;
        }

        /// <summary>
        /// Sends a POST with no body, typed as TaskType only because the generic call needs a type
        /// argument.
        /// </summary>
        public HttpResponseMessage PostUrl(string url)
        {
            return PostUrl<TaskType>(url, null);
        }

        /// <summary>
        /// Wraps PostUrl&lt;A&gt; and deserializes the reply as B, disposing the message. It
        /// returns default(B) if the POST failed.
        /// </summary>
        public B PostUrl<A,B>(string url, A body)
        {
            HttpResponseMessage retResp = PostUrl<A>(url, body);
            
            if(retResp == null)
                return default(B);
            using (retResp)
            {                
                XmlSerializer serializer = getSerializer(typeof(B));
                return (B)retResp.Content.ReadAsXmlSerializable(serializer);
            }
        }


        /// <summary>
        /// Logs the status line, headers and body at debug level. Every PUT, POST and DELETE reply
        /// passes through here before it is checked.
        /// </summary>
        public void DumpResponse(HttpResponseMessage response)
        {
            // Buffering lets the body be read here for the log and read again when callers
            // deserialize it.
            response.Content.LoadIntoBuffer();
            vCloudLogger.debug("{0}", response.ToString());
            vCloudLogger.debug("{0}", response.Content.ReadAsString());
        }

        /// <summary>
        /// Checks the Microsoft.Http reply. It returns true only for a success status and sets
        /// retry only when a re-login after 401 or 403 succeeded.
        /// </summary>
        private bool CheckResponse(HttpResponseMessage response, out bool retry)
        {
            retry = false;
            try
            {
                if (response == null)
                {                    
                    vCloudLogger.error("Received null response. Returning..");
                    return false;
                }

                vCloudLogger.debugLow("{0}", response.ToString());

                // Throws on a non-success status, so every failure path goes through the catch
                // below.
                response.EnsureStatusIsSuccessful();
                return true;
            }
            catch
            {
                vCloudLogger.error("Response reported failure {0} {1} on Url {2} {3}", response.StatusCode, response.StatusCode.GetHashCode(), response.Method, response.Uri);

                // On failures, try to relogin on certain failures
                if (response.StatusCode == HttpStatusCode.Forbidden ||
                    response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Relogin may itself run several Login attempts with pauses, so one failed
                    // request can block for a while before returning.
                    if (Relogin())
                        retry = true;
                }

                return false;
            }
        }

        /// <summary>
        /// Same rules as the overload above, but for System.Net.Http replies.
        /// </summary>
        private bool CheckResponse(System.Net.Http.HttpResponseMessage response, out bool retry)
        {
            string method = "vCloudConnection::CheckResponse"; 
            retry = false;
            try
            {
                if (response == null)
                {
                    vCloudLogger.Error(method, "Received null response. Returning..");
                    return false;
                }

                vCloudLogger.debugLow("{0}", response.ToString());

                response.EnsureSuccessStatusCode();
                return true;
            }
            catch
            {
                vCloudLogger.Error(method, "Response reported failure {0} {1} on Url", response.StatusCode, response.StatusCode.GetHashCode());

                // On failures, try to relogin on certain failures
                if (response.StatusCode == HttpStatusCode.Forbidden ||
                    response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    if (Relogin())
                        retry = true;
                }

                return false;
            }
        }

        /// <summary>
        /// Used only for the login POST. It never re-logs in, since the failing call is the login
        /// itself.
        /// </summary>
        private bool CheckLoginResponse(System.Net.Http.HttpResponseMessage response)
        {
            string method = "vCloudConnection::CheckLoginResponse";
            try
            {
                if (response == null)
                {
                    vCloudLogger.Error(method, "Received null response. Returning..");
                    return false;
                }

                response.EnsureSuccessStatusCode();
                return true;
            }
            catch
            {
                vCloudLogger.Error(method, "Response reported failure {0} {1} on Url", response.StatusCode, response.StatusCode.GetHashCode());
                return false;
            }
        }

        /// <summary>
        /// Attached in Login through ServicePointManager, so it applies to every HTTPS connection
        /// in the process. It accepts a certificate only when chain, name and availability checks
        /// all report no errors.
        /// </summary>
        static bool ValidateRemoteCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors policyErrors)
        {
            return policyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Return request may be either a Task or a Success
        /// </summary>        
        public object DeleteUrl(string url, Type returnType)
        {
            // retry starts as true so the first DELETE is always sent; m_maxQueryRetry is always
            // at least 1.
            bool retry = true;
            int nQueryRetries = 0;
            HttpResponseMessage responseMsg = null;
            // The counter goes up after each attempt, so with a limit of 2 the DELETE is sent at
            // most twice. Here a transport exception is not caught.
            while (responseMsg == null && retry && nQueryRetries < m_maxQueryRetry)
            {
                if (nQueryRetries > 0)
                    System.Threading.Thread.Sleep(2000);
                responseMsg = m_httpClient.Delete(url);
                DumpResponse(responseMsg);
                if (!CheckResponse(responseMsg, out retry))
                {
                    responseMsg = null;
                }
                nQueryRetries++;
            }

            if (responseMsg == null) return null;

            using (responseMsg)            
            {
                // returnType must fit the reply body, which can be a task or another result type.
                return responseMsg.Content.ReadAsXmlSerializable(getSerializer(returnType));
            }
        }

        /// <summary>
        /// Produces "Basic " followed by the Base64 of the UTF-8 bytes of "user:password".
        /// </summary>
        private void GetCredentials(string user, string password, out string authorization)
        {
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(
                                user + ":" + password));
        }

        /// <summary>
        /// Fetches a URI with the System.Net.Http client and deserializes the body as T. It returns
        /// false, with resultObj left at default(T), on a non-success status or any exception.
        /// </summary>
        private bool GetObj<T>(string uri, out T resultObj)
        {
            resultObj = default(T);

            string method = "vCloudConnections::GetObj";
            try
            {
                // Blocks on .Result, so the calling thread waits for the whole reply.
                System.Net.Http.HttpResponseMessage response = m_sysHttpClient.GetAsync(uri).Result;
                if (!response.IsSuccessStatusCode)
                {
                    vCloudLogger.Error(method, "For {0} response was {1} - {2}", uri, response.StatusCode, response.ReasonPhrase);
                    return false;
                }

                XmlSerializer serializer = getSerializer(typeof(T));
                // Read the response into a string 
                resultObj = (T)serializer.Deserialize(new StringReader(response.Content.ReadAsStringAsync().Result));
            }
            catch (Exception ex)
            {
                vCloudLogger.Error(method, "Error while fetching {0}", ex.ToString());
                return false;
            }

            return true;
        }

        // Callback function to record and verify the server certificate
        public bool ServerCertificateValidationCallback(Object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Stores each checked certificate under the lower-cased request address, then applies
            // the same accept rule as ValidateRemoteCertificate.
            vCloudLogger.debugLvl(vCloudLogger.LOG_LOW, "Verifying {0}", certificate.ToString());
            if (sender is HttpWebRequest)
            {
                var request = sender as HttpWebRequest;
                // The map is static and shared by all instances, so writes are made under a lock
                // on it.
                lock (c_certificateValidationMap)
                {
                    c_certificateValidationMap[request.Address.ToString().ToLower()] = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate);
                }
            }

            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        /// <summary>
        /// Helper to get the XmlSerializer from our map.. if it does not exist in the map, then create and store for future reference
        /// </summary>        
        public XmlSerializer getSerializer(Type xmltype)
        {
            XmlSerializer serializer;
            String strType = xmltype.ToString();
            // Keyed by the type's full name, so later calls for the same type reuse one serializer
            // instead of building a new one.
            if (!m_serializersMap.Keys.Contains(strType))
            {
                serializer = new XmlSerializer(xmltype);
                m_serializersMap.Add(strType, serializer);
            }
            else
            {
                serializer = m_serializersMap[strType];
            }

            return serializer;
        }

        private string m_baseUrl = "";
        private string m_server = "";
        private string m_user = "";
        private string m_password = "";
        private XmlSerializer m_xmlParser = null;
        private bool m_debugResponses = false;
        private bool m_bypassProxy = false;
        /// <summary>
        /// Caps the attempts in every request loop and in Relogin. Login may replace it with a
        /// positive value from the registry.
        /// </summary>
        private int m_maxQueryRetry = 2;

        private string REST_API_VERSIONS = "/api/versions";
        private string REST_API_SESSIONS = "/api/sessions";
        private string AUTH_HEADER = "Authorization";
        private string ACCEPT_HEADER = "Accept";
        private string VCLOUD_AUTH_HEADER = "x-vcloud-authorization";
        private Microsoft.Http.HttpClient m_httpClient = null;
        private System.Net.Http.HttpClient m_sysHttpClient = null;

        /// <summary>
        /// Maps a lower-cased request address to the last certificate seen for it, across all
        /// connections in the process.
        /// </summary>
        private static Dictionary<string, System.Security.Cryptography.X509Certificates.X509Certificate2>
                        c_certificateValidationMap = new Dictionary<string, System.Security.Cryptography.X509Certificates.X509Certificate2>();

        /// <summary>
        /// Per-instance serializer cache that only getSerializer fills.
        /// </summary>
        Dictionary<string, XmlSerializer> m_serializersMap = new Dictionary<string, XmlSerializer>();
        /// <summary>
        /// Holds the text after "@" in the last successful login's user name, e.g. "system";
        /// IsConnectedToSytemOrg compares it to "System" without regard to case.
        /// </summary>
        public string Org { get; private set; } = "";        
        public bool IsConnectedToSytemOrg { get; private set; } = false;
    }
}
