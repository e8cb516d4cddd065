/*
 * Calls JAWSApi.speak on a sentence and expects it to report success.
 */
using Xunit;
using Zalnezo;

public class SpeechTests {
    [Fact]
    public void SpeakReachesTheNativeCallAndReportsItsSuccess() {
        Assert.True(new JAWSApi().speak("Testing the screen reader.", 0));
    }
}
