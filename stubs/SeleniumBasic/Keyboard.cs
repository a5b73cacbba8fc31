// Stand-in for the SeleniumBasic COM library (namespace Selenium), which is not on NuGet:
// its Keyboard, with only the members the program calls, handed on to Selenium.WebDriver Actions.
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;

namespace Selenium
{
    /// <summary>Presses and releases keys on the page; a key pressed here stays down until KeyUp.</summary>
    public class Keyboard
    {
        private readonly IWebDriver driver;

        internal Keyboard(IWebDriver driver)
        {
            this.driver = driver;
        }

        public void KeyDown(string key)
        {
            new Actions(driver).KeyDown(key).Perform();
        }

        public void KeyUp(string key)
        {
            new Actions(driver).KeyUp(key).Perform();
        }
    }
}
