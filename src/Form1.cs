using System.Windows.Forms;

namespace MimeNia
{
    /// <summary>
    /// Holds what every window shares: the program's one HttpClient.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Nothing sets this, so the 支付方式 choice stays visible.
        /// </summary>
        public static bool IsYanGe;

        public HttpClient _httpClient = new HttpClient();
    }
}
