/*
 * xUnit tests drive the FreeLauncher forms through the MyProject.Forms default instances, checking
 * each step by visibility: the splash Form2 shows with a background image, its LinkLabel1 swaps it
 * for Form3, and Form3's Button1 swaps that for Form1.
 */
using System.Reflection;
using System.Windows.Forms;
using FreeLauncher.My;
using Xunit;

namespace FreeLauncher.Tests
{
    public class FormFlowTests
    {
        [Fact]
        public void Start_shows_the_splash_with_its_background_image()
        {
            Form2 splash = MyProject.Forms.Form2;
            splash.Show();

            Assert.True(splash.Visible);
            Assert.NotNull(splash.BackgroundImage);
        }

        [Fact]
        public void Skip_hides_the_splash_and_shows_the_notice()
        {
            Form2 splash = MyProject.Forms.Form2;
            splash.Show();

            // OnLinkClicked is protected, so reflection raises LinkClicked with the first link, as
            // a real click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(splash.LinkLabel1, new object[] { new LinkLabelLinkClickedEventArgs(splash.LinkLabel1.Links[0]) });

            Assert.False(splash.Visible);
            Assert.True(MyProject.Forms.Form3.Visible);
        }

        [Fact]
        public void Pon_hides_the_notice_and_shows_Form1()
        {
            Form3 notice = MyProject.Forms.Form3;
            notice.Show();

            notice.Button1.PerformClick();

            Assert.False(notice.Visible);
            Assert.True(MyProject.Forms.Form1.Visible);
        }
    }
}
