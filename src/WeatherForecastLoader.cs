/*
 * Downloads forecast JSON from a URL and copies selected values into public string fields for a
 * caller to read. taskAsync records the URL, fetches the body with HttpClient, keeps the raw text,
 * rewrites null max/min temperatures as objects, then parses the result and reads the location,
 * the description and the first two forecasts. The fields hold their new values only after the
 * awaited task completes.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WindowsFormsApp_教えて_天気予報情報__20190228
{
    class WeatherForecastLoader
    {
        /// <summary>
        /// If a looked-up key is absent, or forecasts has fewer than two entries, a read below
        /// throws, leaving the fields assigned before that point updated and the rest unchanged.
        /// </summary>
        public async Task taskAsync(String url)
        {
            // This is set before the download, so it reflects this call even when the request
            // throws.
            requestUrl = url;
            String json;
            using (var client = new HttpClient())
            {
                json = await client.GetStringAsync(url);
            }
            // This is saved before the substitutions, so rawJson still contains the original
            // nulls.
            rawJson = json;
            //JSON の気温に null があると値の取得でエラーが発生する
            json = json.Replace("\"max\":null", "\"max\":{\"celsius\":\"999\",\"fahrenheit\":\"999\"}");
            // The match is exact text, so a null written with spaces is not replaced. A replaced
            // temperature reads back as the string "999".
            json = json.Replace("\"min\":null", "\"min\":{\"celsius\":\"999\",\"fahrenheit\":\"999\"}");
            JToken token = JToken.ReadFrom(new JsonTextReader(new StringReader(json)));
            area = token["location"]["area"].Value<String>();
            pref = token["location"]["prefecture"].Value<String>();
            city = token["location"]["city"].Value<String>();
            title = token["title"].Value<String>();
            publicTime0 = token["description"]["publicTime"].Value<String>();
            descriptionText = token["description"]["text"].Value<String>();
            imageIconUrl0 = token["forecasts"][0]["image"]["url"].Value<String>();
            imageIconUrl1 = token["forecasts"][1]["image"]["url"].Value<String>();
            telop0 = token["forecasts"][0]["telop"].Value<String>();
            telop1 = token["forecasts"][1]["telop"].Value<String>();
            // Only the celsius values are read, and they stay strings.
            max0 = token["forecasts"][0]["temperature"]["max"]["celsius"].Value<String>();
            min0 = token["forecasts"][0]["temperature"]["min"]["celsius"].Value<String>();
            max1 = token["forecasts"][1]["temperature"]["max"]["celsius"].Value<String>();
            min1 = token["forecasts"][1]["temperature"]["min"]["celsius"].Value<String>();
            labelText0 = token["forecasts"][0]["dateLabel"].Value<String>();
            labelText1 = token["forecasts"][1]["dateLabel"].Value<String>();
            labelDate0 = token["forecasts"][0]["date"].Value<String>();
            labelDate1 = token["forecasts"][1]["date"].Value<String>();
        }
        public String area;
        public String pref;
        public String city;
        public String title;
        public String publicTime0;
        /// <summary>
        /// Until taskAsync replaces it, this holds its initial text.
        /// </summary>
        public String descriptionText = "ダミーデータ！！\r\n";
        public String telop0;
        public String telop1;
        public String telop2;
        public String imageIconUrl0;
        public String imageIconUrl1;
        public String imageIconUrl2;
        public String max0;
        public String min0;
        public String max1;
        public String min1;
        public String labelText0;
        public String labelText1;
        public String labelText2;
        public String labelDate0;
        public String labelDate1;
        public String labelDate2;
        public String rawJson;
        public String requestUrl;
    }
}
