// Stand-in for the SeleniumBasic COM library (namespace Selenium), which is not on NuGet.
// Only the members the program calls are here; each hands its work on to Selenium.WebDriver
// (OpenQA.Selenium.Chrome.ChromeDriver). On Linux the browser is Debian's chromium with its
// chromedriver, both given by path so that Selenium Manager never looks for a download.
using System;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using Chrome = OpenQA.Selenium.Chrome;

namespace Selenium
{
    /// <summary>A Chrome browser session. Nothing starts until Start is called.</summary>
    public class ChromeDriver : IDisposable
    {
        private const string DriverFolder = "/usr/bin";
        private const string DriverFile = "chromedriver";
        private const string BrowserPath = "/usr/bin/chromium";

        private Chrome.ChromeDriver driver;
        private string baseUrl;

        /// <summary>Launches the browser. baseUrl is what Get resolves relative addresses against.
        /// Only Chrome is supported, so browser is not looked at.</summary>
        public void Start(string browser = null, string baseUrl = null)
        {
            this.baseUrl = baseUrl;
            Chrome.ChromeOptions options = new Chrome.ChromeOptions();
            Chrome.ChromeDriverService service;
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                service = Chrome.ChromeDriverService.CreateDefaultService(DriverFolder, DriverFile);
                options.BinaryLocation = BrowserPath;
                // Chromium started by root (as here) does not start without --no-sandbox, even with a display.
                options.AddArgument("--no-sandbox");
                // No outside network here: no first-run, update, sync or background requests.
                options.AddArguments("--no-first-run", "--disable-background-networking", "--disable-component-update", "--disable-sync");
                if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))
                    || Environment.GetEnvironmentVariable("SELENIUM_HEADLESS") == "1")
                {
                    options.AddArguments("--headless", "--disable-gpu");
                }
            }
            else
            {
                service = Chrome.ChromeDriverService.CreateDefaultService();
                if (Environment.GetEnvironmentVariable("SELENIUM_HEADLESS") == "1")
                {
                    options.AddArguments("--headless", "--no-sandbox", "--disable-gpu");
                }
            }
            driver = new Chrome.ChromeDriver(service, options);
        }

        /// <summary>Navigates to url; an address without a scheme ("/", "send?phone=..") is taken
        /// relative to the base URL given to Start.</summary>
        public void Get(string url)
        {
            driver.Navigate().GoToUrl(Resolve(url));
        }

        private string Resolve(string url)
        {
            int colon = url.IndexOf(':');
            bool hasScheme = colon > 1 && url.IndexOfAny(new[] { '/', '?', '#' }, 0, colon) < 0;
            if (hasScheme || string.IsNullOrEmpty(baseUrl))
                return url;
            return new Uri(new Uri(baseUrl), url).AbsoluteUri;
        }

        /// <summary>Pauses the calling thread for timems milliseconds.</summary>
        public void Wait(int timems)
        {
            Thread.Sleep(timems);
        }

        /// <summary>The source of the current page.</summary>
        public string PageSource()
        {
            return driver.PageSource;
        }

        public WebElement FindElementByCss(string cssselector)
        {
            return new WebElement(driver, driver.FindElement(By.CssSelector(cssselector)));
        }

        public WebElement FindElementByXPath(string xpath)
        {
            return new WebElement(driver, driver.FindElement(By.XPath(xpath)));
        }

        /// <summary>The element that has the focus.</summary>
        public WebElement ActiveElement()
        {
            return new WebElement(driver, driver.SwitchTo().ActiveElement());
        }

        /// <summary>Types keys into the element that has the focus. Keys held down with
        /// Keyboard.KeyDown stay held while these are typed.</summary>
        public void SendKeys(string keys)
        {
            new Actions(driver).SendKeys(keys).Perform();
        }

        public Keyboard Keyboard
        {
            get { return new Keyboard(driver); }
        }

        public Window Window
        {
            get { return new Window(driver); }
        }

        /// <summary>Closes the browser and its driver.</summary>
        public void Dispose()
        {
            if (driver != null)
            {
                driver.Quit();
                driver = null;
            }
        }
    }
}
