/*
 * xUnit tests that call WeatherForecastLoader against a forecast server expected at localhost port
 * 8080, checking one successful city load and one failing request.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace WindowsFormsApp_教えて_天気予報情報__20190228
{
    public class WeatherForecastLoaderTests
    {
        [Fact]
        public async Task cityLoads()
        {
            var l = new WeatherForecastLoader();
            await l.taskAsync("http://localhost:8080/forecast/400040.json");
            // Both arrays are compared position by position, so each expected value must stay at
            // the same index as its field below.
            Assert.Equal(new[] { "九州", "福岡県", "久留米", "福岡県 久留米 の天気", "九州北部地方は高気圧に覆われて晴れています。",
                "今日", "2019-02-28", "晴れ", "16", "999", "http://localhost:8080/sunny.gif",
                "明日", "2019-03-01", "曇時々雨", "15", "8", "http://localhost:8080/cloudy.gif" },
                new[] { l.area, l.pref, l.city, l.title, l.descriptionText,
                l.labelText0, l.labelDate0, l.telop0, l.max0, l.min0, l.imageIconUrl0,
                l.labelText1, l.labelDate1, l.telop1, l.max1, l.min1, l.imageIconUrl1 });
        }

        [Fact]
        public async Task failedRequestKeepsDummyText()
        {
            var l = new WeatherForecastLoader();
            // The 999999 id must make taskAsync throw HttpRequestException rather than return
            // normally.
            await Assert.ThrowsAsync<HttpRequestException>(() => l.taskAsync("http://localhost:8080/forecast/999999.json"));
            // After the failure descriptionText still holds its starting text, which is what Form1
            // displays when it swallows such an error.
            Assert.Equal("ダミーデータ！！\r\n", l.descriptionText);
        }
    }
}
