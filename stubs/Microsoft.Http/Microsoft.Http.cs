// Stand-in for the old Microsoft.Http client library (the REST Starter Kit's HTTP stack), which no
// registry serves. Only the members that the wrapper calls, handing on to System.Net.Http. A reply
// body is read whole when it arrives, so it can be read as often as callers need.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Http.Headers;

namespace Microsoft.Http.Headers
{
    public class RequestHeaders : Dictionary<string, string>
    {
        public RequestHeaders() : base(StringComparer.OrdinalIgnoreCase) { }
    }
}

namespace Microsoft.Http
{
    public class HttpStageProcessingException : Exception
    {
        public HttpStageProcessingException(string message, Exception inner) : base(message, inner) { }
    }

    public class HttpContent
    {
        private byte[] m_data;
        private readonly Stream m_stream;

        private HttpContent(byte[] data, Stream stream)
        {
            m_data = data;
            m_stream = stream;
        }

        public static HttpContent Create(Stream stream)
        {
            return new HttpContent(null, stream);
        }

        public static HttpContent CreateEmpty()
        {
            return new HttpContent(new byte[0], null);
        }

        internal static HttpContent Create(byte[] data)
        {
            return new HttpContent(data, null);
        }

        public void LoadIntoBuffer()
        {
            if (m_data != null)
                return;
            using (var buffer = new MemoryStream())
            {
                m_stream.CopyTo(buffer);
                m_data = buffer.ToArray();
            }
        }

        public long GetLength()
        {
            LoadIntoBuffer();
            return m_data.Length;
        }

        public string ReadAsString()
        {
            LoadIntoBuffer();
            return Encoding.UTF8.GetString(m_data);
        }

        public byte[] ReadAsByteArray()
        {
            LoadIntoBuffer();
            return m_data;
        }

        public object ReadAsXmlSerializable(XmlSerializer serializer)
        {
            LoadIntoBuffer();
            return serializer.Deserialize(new MemoryStream(m_data));
        }
    }

    public class HttpResponseMessage : IDisposable
    {
        public HttpContent Content { get; internal set; }
        public HttpStatusCode StatusCode { get; internal set; }
        public string Method { get; internal set; }
        public Uri Uri { get; internal set; }
        internal string Headers { get; set; }

        public void EnsureStatusIsSuccessful()
        {
            if ((int)StatusCode < 200 || (int)StatusCode > 299)
                throw new InvalidOperationException(string.Format("{0} {1} returned {2}", Method, Uri, StatusCode));
        }

        public override string ToString()
        {
            return string.Format("StatusCode: {0} ({1}), Method: {2}, Uri: {3}\n{4}", (int)StatusCode, StatusCode, Method, Uri, Headers);
        }

        public void Dispose()
        {
        }
    }

    public class HttpClient : IDisposable
    {
        private readonly System.Net.Http.HttpClient m_client = new System.Net.Http.HttpClient();

        public HttpClient(string baseAddress)
        {
            m_client.BaseAddress = new Uri(baseAddress);
            DefaultHeaders = new RequestHeaders();
        }

        public RequestHeaders DefaultHeaders { get; private set; }

        public HttpResponseMessage Get(string uri)
        {
            return Send(System.Net.Http.HttpMethod.Get, uri, null, null);
        }

        public HttpResponseMessage Delete(string uri)
        {
            return Send(System.Net.Http.HttpMethod.Delete, uri, null, null);
        }

        public HttpResponseMessage Post(string uri, string contentType, HttpContent body)
        {
            return Send(System.Net.Http.HttpMethod.Post, uri, contentType, body);
        }

        public HttpResponseMessage Put(string uri, string contentType, HttpContent body)
        {
            return Send(System.Net.Http.HttpMethod.Put, uri, contentType, body);
        }

        private HttpResponseMessage Send(System.Net.Http.HttpMethod method, string uri, string contentType, HttpContent body)
        {
            var request = new System.Net.Http.HttpRequestMessage(method, uri);
            if (body != null)
            {
                request.Content = new System.Net.Http.ByteArrayContent(body.ReadAsByteArray());
                request.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
            }
            foreach (var header in DefaultHeaders)
            {
                // Content-Length follows from the body that is sent.
                if (!string.Equals(header.Key, "Content-Length", StringComparison.OrdinalIgnoreCase))
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            try
            {
                using (var reply = m_client.Send(request))
                {
                    var headers = new StringBuilder();
                    foreach (var header in reply.Headers)
                        headers.AppendFormat("{0}: {1}\n", header.Key, string.Join(", ", header.Value));
                    byte[] data;
                    using (var buffer = new MemoryStream())
                    {
                        reply.Content.ReadAsStream().CopyTo(buffer);
                        data = buffer.ToArray();
                    }
                    return new HttpResponseMessage
                    {
                        Content = HttpContent.Create(data),
                        StatusCode = reply.StatusCode,
                        Method = method.Method,
                        Uri = request.RequestUri.IsAbsoluteUri ? request.RequestUri : new Uri(m_client.BaseAddress, request.RequestUri),
                        Headers = headers.ToString()
                    };
                }
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                throw new HttpStageProcessingException(string.Format("{0} {1} failed", method, uri), ex);
            }
        }

        public void Dispose()
        {
            m_client.Dispose();
        }
    }
}
