/*
 * Compiler support for the index and range operators (^ and ..) on .NET Framework 4.8, which
 * lacks System.Index and System.Range. Only what the compiler needs to build a slice is here.
 */
namespace System
{
    internal readonly struct Index
    {
        private readonly int valore;

        public Index(int value, bool fromEnd = false)
        {
            valore = fromEnd ? ~value : value;
        }

        public int Value => valore < 0 ? ~valore : valore;

        public bool IsFromEnd => valore < 0;

        public static Index Start => new Index(0);

        public static Index End => new Index(0, true);

        public int GetOffset(int length) => IsFromEnd ? length - Value : Value;

        public static implicit operator Index(int value) => new Index(value);
    }

    internal readonly struct Range
    {
        public Index Start { get; }

        public Index End { get; }

        public Range(Index start, Index end)
        {
            Start = start;
            End = end;
        }

        public static Range StartAt(Index start) => new Range(start, Index.End);

        public static Range EndAt(Index end) => new Range(Index.Start, end);

        public static Range All => new Range(Index.Start, Index.End);

        public (int Offset, int Length) GetOffsetAndLength(int length)
        {
            int inizio = Start.GetOffset(length);
            return (inizio, End.GetOffset(length) - inizio);
        }
    }
}
