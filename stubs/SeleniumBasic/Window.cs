// Stand-in for the SeleniumBasic COM library (namespace Selenium), which is not on NuGet:
// its Window, with only the members the program calls, handed on to Selenium.WebDriver.
using System.Drawing;
using OpenQA.Selenium;

namespace Selenium
{
    /// <summary>The browser window.</summary>
    public class Window
    {
        private readonly IWebDriver driver;

        internal Window(IWebDriver driver)
        {
            this.driver = driver;
        }

        public void SetPosition(int x, int y)
        {
            driver.Manage().Window.Position = new Point(x, y);
        }

        public void SetSize(int width, int height)
        {
            driver.Manage().Window.Size = new Size(width, height);
        }
    }
}
