using System;
using System.Net;

namespace UrlChecker
{
    /// <summary>
    /// The outcome of one check: the numeric HTTP status code as text ("200", "404", ...), or
    /// "Error" when no answer came, and the server's reason phrase or the failure's message.
    /// </summary>
    public class UrlStatus
    {
        public string HTTPStatus;
        public string StatusDescription;
    }

    /// <summary>
    /// Checks a URL over HTTP with the settings of the options form.
    /// </summary>
    public class UrlValidator
    {
        /// <summary>Request time-out in seconds.</summary>
        public int TimeOut;
        public bool AllowRedirection;
        public string UserAgent;

        /// <summary>
        /// Checks the address with the row's credentials, when it has any.
        /// </summary>
        public UrlStatus GetURLStatus(KeyProperties state)
        {
            ICredentials credentials = null;
            if (!string.IsNullOrEmpty(state.urluname))
            {
                NetworkCredential credential = new NetworkCredential(state.urluname, state.urlpass, state.urldomain);
                if (string.IsNullOrEmpty(state.urlauth))
                {
                    credentials = credential;
                }
                else
                {
                    CredentialCache cache = new CredentialCache();
                    cache.Add(state.Address, state.urlauth, credential);
                    credentials = cache;
                }
            }
            return GetURLStatus(state.Address, credentials);
        }

        public UrlStatus GetURLStatus(Uri address)
        {
            return GetURLStatus(address, null);
        }

        private UrlStatus GetURLStatus(Uri address, ICredentials credentials)
        {
            UrlStatus status = new UrlStatus();
            HttpWebResponse response = null;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                if (TimeOut > 0)
                {
                    request.Timeout = TimeOut * 1000;
                    request.ReadWriteTimeout = TimeOut * 1000;
                }
                request.AllowAutoRedirect = AllowRedirection;
                request.UserAgent = UserAgent;
                request.Credentials = credentials;
                request.PreAuthenticate = credentials != null;
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    status.HTTPStatus = "Error";
                    status.StatusDescription = ex.Message;
                    return status;
                }
            }
            catch (Exception ex)
            {
                status.HTTPStatus = "Error";
                status.StatusDescription = ex.Message;
                return status;
            }
            using (response)
            {
                status.HTTPStatus = ((int)response.StatusCode).ToString();
                status.StatusDescription = response.StatusDescription;
            }
            return status;
        }
    }
}
