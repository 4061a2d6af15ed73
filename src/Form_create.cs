using System.Net;

namespace MimeNia
{
    /// <summary>
    /// Publishes one batch of tracking numbers as a task. It has no window.
    /// </summary>
    public static class Form_create
    {
        public static bool fabu(string zffs, string kdgs, string kddh, string note, string sfphone, HttpClient httpClient)
        {
            string data = "act=task.create" + "&zffs=" + WebUtility.UrlEncode(zffs) + "&kdgs=" + WebUtility.UrlEncode(kdgs)
                + "&kddh=" + WebUtility.UrlEncode(kddh) + "&note=" + WebUtility.UrlEncode(note) + "&sfphone=" + WebUtility.UrlEncode(sfphone);
            string rlt = httpClient.Post("http://tracking-cloud.example/Api.aspx", data, "");
            return !Utils.jsonReturnError(rlt);
        }
    }
}
