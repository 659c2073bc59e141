/*
 * Base type exposing one abstract read-only string Value for subclasses.
 */
namespace XMLObjects.Abstract
{
    public abstract class StreamingNode
    {
        public abstract string Value { get; }
    }
}
