/*
 * Abstract name and value pair, both settable strings.
 */
namespace ObleTia.WelnoRex
{
    public abstract class ShapeAttribute
    {
        protected ShapeAttribute()
        {
        }

        public abstract string Name { get; set; }

        public abstract string Value { get; set; }
    }
}
