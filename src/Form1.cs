/*
 * Builds a window with a URL box (prefilled from the "url" app setting), a fetch button, two
 * picture boxes and a read-only text area. Each click creates a WeatherForecastLoader, awaits its
 * load from the URL, then shows the loader's two icon URLs and writes its fields into the text
 * area. Load errors are swallowed, so whatever values the loader holds at that point are still
 * displayed.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace WindowsFormsApp_教えて_天気予報情報__20190228
{
    class Form1 : Form
    {
        TextBox urlBox = new TextBox { Dock = DockStyle.Top, Text = ConfigurationManager.AppSettings["url"] };
        TextBox textBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };
        PictureBox icon0 = new PictureBox { Dock = DockStyle.Left };
        PictureBox icon1 = new PictureBox { Dock = DockStyle.Left };

        public Form1()
        {
            Text = "教えて天気予報情報";
            Width = 640;
            Height = 400;
            var button = new Button { Text = "取得", Dock = DockStyle.Top };
            button.Click += button_Click;
            // Docking is laid out from the last added control backwards, so urlBox takes the top,
            // the button sits under it, icon0 and then icon1 dock left, and textBox fills the
            // rest; reordering this array changes the layout.
            Controls.AddRange(new Control[] { textBox, icon1, icon0, button, urlBox });
        }

        async void button_Click(object sender, EventArgs e)
        {
            var loader = new WeatherForecastLoader();
            // Every exception is discarded here so the lines below still run; after a failed
            // request the loader keeps its initial text, as the tests check for descriptionText.
            try
            {
                await loader.taskAsync(urlBox.Text);
            }
            catch (Exception)
            {
            }
            icon0.ImageLocation = loader.imageIconUrl0;
            icon1.ImageLocation = loader.imageIconUrl1;
            // Placeholders follow the argument order: {0} is title, {9} and {10} are today's high
            // and low, and {16} and {17} are the request URL and the raw JSON.
            textBox.Text = String.Format("{0}\r\n{1} {2} {3}\r\n{4}\r\n{5}\r\n{6} {7} {8} 最高{9} 最低{10}\r\n{11} {12} {13} 最高{14} 最低{15}\r\n{16}\r\n{17}",
                loader.title, loader.area, loader.pref, loader.city, loader.publicTime0, loader.descriptionText,
                loader.labelText0, loader.labelDate0, loader.telop0, loader.max0, loader.min0,
                loader.labelText1, loader.labelDate1, loader.telop1, loader.max1, loader.min1,
                loader.requestUrl, loader.rawJson);
        }
    }
}
