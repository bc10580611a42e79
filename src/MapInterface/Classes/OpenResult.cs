/*
 * Three outcomes of an open operation: success, failure, or user cancellation.
 */
namespace MapInterface.Classes
{
    public enum OpenResult
    {
        Success,
        Failed,
        Canceled
    }
}
