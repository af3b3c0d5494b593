/*
 * One part of a mail link: GetValue validates a value and formats it into its text, under a length
 * limit and an empty rule.
 */
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.Network.EMail
{
    public interface IMAPICommand : IITCIdInstance<string, IMAPICommand>
    {
        string Name { get; }

        int MaxLength { get; }

        bool AllowEmpty { get; }

        string Format(string value);

        void Validate(string value);

        string GetValue(string value);
    }
}
