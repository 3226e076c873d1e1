/*
 * Supplies the factory and the two type conversions that link managed parameter item kinds to
 * native command parameter types. CreateParameterItem returns a new wrapper of the matching
 * subclass for a managed kind. A caller then binds it with one of the base class's Set methods.
 * The two ConvertParameterItemType overloads translate between the enumerations in each direction.
 * The twelve listed kinds map one to one, so a round trip such as PT_REAL to Double and back
 * returns PT_REAL.
 */
using System;
using System.Collections.Generic;

namespace VallaTra
{
    /// <summary>
    /// Adds only an empty constructor and static helpers to the base class, so binding and native
    /// access all come from BaseParameterItemClass.
    /// </summary>
    internal class ParameterItemClass : BaseParameterItemClass
    {
        public ParameterItemClass()
        {
        }

        /// <summary>
        /// Returns a new object on every call for each of the twelve known kinds. Any other value,
        /// such as Unknown, yields null, so callers must check the result before binding it.
        /// </summary>
        public static ObleTia.WelnoRex.Command.ParameterItem CreateParameterItem(ObleTia.WelnoRex.Command.ParameterItemType type)
        {
            switch (type)
            {
                case ObleTia.WelnoRex.Command.ParameterItemType.Point:
                    return new PointParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.PointList:
                    return new PointListParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Length:
                    return new LengthParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Angle:
                    return new AngleParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Double:
                    return new DoubleParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Integer:
                    return new IntegerParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Scale:
                    return new ScaleParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Text:
                    return new TextParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.List:
                    return new ListParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Shape:
                    return new ShapeParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.ShapeGroup:
                    return new ShapeGroupParameterItemClass();
                case ObleTia.WelnoRex.Command.ParameterItemType.Multiple:
                    return new MultipleParameterItemClass();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps native types to managed kinds. Several names differ between the two sides: PT_REAL
        /// becomes Double, PT_INT becomes Integer, PT_STRING becomes Text, PT_POINTS becomes
        /// PointList and PT_MULTI becomes Multiple. Any native value not listed, including PT_NONE,
        /// falls through to Unknown.
        /// </summary>
        public static ObleTia.WelnoRex.Command.ParameterItemType ConvertParameterItemType(DJ2Command.CommandParameterType type)
        {
            switch (type)
            {
                case DJ2Command.CommandParameterType.PT_REAL:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Double;
                case DJ2Command.CommandParameterType.PT_LENGTH:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Length;
                case DJ2Command.CommandParameterType.PT_ANGLE:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Angle;
                case DJ2Command.CommandParameterType.PT_INT:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Integer;
                case DJ2Command.CommandParameterType.PT_STRING:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Text;
                case DJ2Command.CommandParameterType.PT_LIST:
                    return ObleTia.WelnoRex.Command.ParameterItemType.List;
                case DJ2Command.CommandParameterType.PT_SCALE:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Scale;
                case DJ2Command.CommandParameterType.PT_POINT:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Point;
                case DJ2Command.CommandParameterType.PT_POINTS:
                    return ObleTia.WelnoRex.Command.ParameterItemType.PointList;
                case DJ2Command.CommandParameterType.PT_SHAPE:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Shape;
                case DJ2Command.CommandParameterType.PT_SHAPEGROUP:
                    return ObleTia.WelnoRex.Command.ParameterItemType.ShapeGroup;
                case DJ2Command.CommandParameterType.PT_MULTI:
                    return ObleTia.WelnoRex.Command.ParameterItemType.Multiple;
                default:
                    break;
            }
            return ObleTia.WelnoRex.Command.ParameterItemType.Unknown;
        }
        /// <summary>
        /// Inverse of the overload above: each managed kind maps back to the native type it came
        /// from. Unknown, or any value not listed, becomes PT_NONE, so Unknown and PT_NONE also map
        /// to each other.
        /// </summary>
        public static DJ2Command.CommandParameterType ConvertParameterItemType(ObleTia.WelnoRex.Command.ParameterItemType type)
        {
            switch (type)
            {
                case ObleTia.WelnoRex.Command.ParameterItemType.Point:
                    return DJ2Command.CommandParameterType.PT_POINT;
                case ObleTia.WelnoRex.Command.ParameterItemType.PointList:
                    return DJ2Command.CommandParameterType.PT_POINTS;
                case ObleTia.WelnoRex.Command.ParameterItemType.Length:
                    return DJ2Command.CommandParameterType.PT_LENGTH;
                case ObleTia.WelnoRex.Command.ParameterItemType.Angle:
                    return DJ2Command.CommandParameterType.PT_ANGLE;
                case ObleTia.WelnoRex.Command.ParameterItemType.Double:
                    return DJ2Command.CommandParameterType.PT_REAL;
                case ObleTia.WelnoRex.Command.ParameterItemType.Integer:
                    return DJ2Command.CommandParameterType.PT_INT;
                case ObleTia.WelnoRex.Command.ParameterItemType.Scale:
                    return DJ2Command.CommandParameterType.PT_SCALE;
                case ObleTia.WelnoRex.Command.ParameterItemType.Text:
                    return DJ2Command.CommandParameterType.PT_STRING;
                case ObleTia.WelnoRex.Command.ParameterItemType.List:
                    return DJ2Command.CommandParameterType.PT_LIST;
                case ObleTia.WelnoRex.Command.ParameterItemType.Shape:
                    return DJ2Command.CommandParameterType.PT_SHAPE;
                case ObleTia.WelnoRex.Command.ParameterItemType.ShapeGroup:
                    return DJ2Command.CommandParameterType.PT_SHAPEGROUP;
                case ObleTia.WelnoRex.Command.ParameterItemType.Multiple:
                    return DJ2Command.CommandParameterType.PT_MULTI;
                default:
                    return DJ2Command.CommandParameterType.PT_NONE;
            }
        }
    }
}
