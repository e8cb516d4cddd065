using System;
using Zalnezo;

// Speaks two lines through the screen reader and prints what each of the three calls returned.
class Example {
    static void Main() {
        JAWSApi reader = new JAWSApi();
        Console.WriteLine("speak: " + reader.speak("Welcome to the speech example.", 0));
        Console.WriteLine("speak: " + reader.speak("This line interrupts the one before.", 1));
        Console.WriteLine("StopTalking: " + reader.StopTalking());
        Console.WriteLine("RunScript: " + reader.RunScript("SayLine"));
    }
}
