using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MimeNia
{
    public static class Utils
    {
        /// <summary>
        /// Fills the ComboBox with the carriers; the first row is blank, so nothing is chosen yet.
        /// </summary>
        public static void kdgsComboboxFill(HttpClient httpClient, ComboBox comboBox)
        {
            var dt = new DataTable();
            dt.Columns.Add("name");
            dt.Columns.Add("code");
            dt.Rows.Add("", "");
            string rlt = httpClient.Post("http://tracking-cloud.example/Api.aspx", "act=kdgs.list", "");
            if (!jsonReturnError(rlt))
            {
                foreach (JToken item in JObject.Parse(rlt)["msg"])
                {
                    dt.Rows.Add("" + item["name"], "" + item["code"]);
                }
            }
            comboBox.DisplayMember = "name";
            comboBox.ValueMember = "code";
            comboBox.DataSource = dt;
        }

        /// <summary>
        /// True, after telling the user why, unless the reply is a JSON object with code 0.
        /// </summary>
        public static bool jsonReturnError(string rlt)
        {
            JObject obj = null;
            try
            {
                obj = JsonConvert.DeserializeObject(rlt) as JObject;
            }
            catch (JsonException)
            {
            }
            if (obj != null && "" + obj["code"] == "0")
            {
                return false;
            }
            string msg = obj == null ? "服务器没有应答，请检查网络后重试" : "" + obj["msg"];
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }
    }
}
