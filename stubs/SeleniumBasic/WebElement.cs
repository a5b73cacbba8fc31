// Stand-in for the SeleniumBasic COM library (namespace Selenium), which is not on NuGet:
// its WebElement, with only the members the program calls, handed on to Selenium.WebDriver.
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;

namespace Selenium
{
    /// <summary>An element found on the page.</summary>
    public class WebElement
    {
        private readonly IWebDriver driver;
        private readonly IWebElement element;

        internal WebElement(IWebDriver driver, IWebElement element)
        {
            this.driver = driver;
            this.element = element;
        }

        /// <summary>Scrolls the element into view (alignTop as in the page's scrollIntoView) and
        /// returns it, so calls can be chained.</summary>
        public WebElement ScrollIntoView(bool alignTop = false)
        {
            ((IJavaScriptExecutor)driver).ExecuteScript("arguments[0].scrollIntoView(arguments[1]);", element, alignTop);
            return this;
        }

        /// <summary>Clicks the element; keys, when given, are held down during the click.</summary>
        public void Click(string keys = null)
        {
            if (string.IsNullOrEmpty(keys))
            {
                element.Click();
                return;
            }
            Actions actions = new Actions(driver);
            foreach (char key in keys)
                actions.KeyDown(key.ToString());
            actions.Click(element);
            foreach (char key in keys)
                actions.KeyUp(key.ToString());
            actions.Perform();
        }

        /// <summary>Types keys into the element; for a file input this is the path to upload.</summary>
        public void SendKeys(string keys)
        {
            element.SendKeys(keys);
        }
    }
}
