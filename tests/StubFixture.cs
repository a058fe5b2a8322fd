using ValleDex.Stubs;

namespace ValleDex.Tests
{
    // Starts the stand-in once, in-process, at the address that the library's settings name by default.
    public class StubFixture
    {
        public const string User = "demo", Password = "demo-pass";

        static StubFixture()
        {
            ServiceStub.Start("http://localhost:8731/");
        }
    }
}
