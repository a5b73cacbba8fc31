// Stand-in for System.Speech (System.Speech.Synthesis), which Mono lacks. The program's files only
// import the namespace and call nothing in it, so it holds the synthesizer type with no members.
namespace System.Speech.Synthesis
{
    /// <summary>Nothing in the program speaks; no member is needed.</summary>
    public sealed class SpeechSynthesizer { }
}
