/*
 * Exposes the text properties of a native text feature. Each accessor first runs EnsureObject,
 * which also confirms that the native feature maps to this class, then casts GetNativeFeature to a
 * Text2dFeature pointer and reads through a Module1 getter or writes through the matching SetText
 * helper. Setters check input before writing: doubles must be finite, size-like values must be
 * positive and strings must be non-null.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra;

internal unsafe class TextShapeClass : TextShapeBase
{
    public TextShapeClass()
    {
    }

    public override Point2d Point
    {
        get
        {
            EnsureObject();
            // The position is read as a native point, with X taken from algb and Y from alfz.
            NativePoint2d* ptr = Module1.amud((Text2dFeature*)GetNativeFeature());
            Point2d result = new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
            return result;
        }
        set
        {
            EnsureObject();
            // Both coordinates must be finite before the point is written.
            ApiUtility.EnsureFiniteValue(value);
            SetTextPoint((Text2dFeature*)GetNativeFeature(), value.X, value.Y);
        }
    }

    public override double LayoutWidth
    {
        get
        {
            EnsureObject();
            return Module1.aqjj((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // Zero or a negative width is refused; for example 0.0 throws while 0.5 is written.
            if (value <= 0.0)
            {
                throw new ArgumentOutOfRangeException();
            }
            SetTextLayoutWidth((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override double LayoutHeight
    {
        get
        {
            EnsureObject();
            return Module1.aqjk((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // As with the width, the height must be greater than zero.
            if (value <= 0.0)
            {
                throw new ArgumentOutOfRangeException();
            }
            SetTextLayoutHeight((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override ColorItem Color
    {
        get
        {
            EnsureObject();
            // Temporary shapes return null here, while ColorNumber still reads their number.
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                return null;
            }

            return doc.Colors.GetColorByNumber((int)Module1.alth(GetNativeFeature()));
        }
        set
        {
            EnsureObject();
            if (value == null)
            {
                throw new ArgumentNullException();
            }
            // For document shapes the color must come from the same document; temporary shapes
            // accept a color from any document. The write then goes through ColorNumber.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
            {
                throw new ArgumentException();
            }
            ColorNumber = value.Number;
        }
    }

    public override bool Bold
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            // Any nonzero native flag counts as true; the setter writes 1 or 0.
            int num = ((Module1.aqjo((Text2dFeature*)GetNativeFeature()) != 0) ? 1 : 0);
            return (byte)num != 0;
        }
        set
        {
            EnsureObject();
            SetTextBold((Text2dFeature*)GetNativeFeature(), value ? 1 : 0);
        }
    }

    public override double Slant
    {
        get
        {
            EnsureObject();
            return Module1.aqjp((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // Unlike the size properties, slant is only checked for being finite, so zero and
            // negative values reach the native setter.
            SetTextSlant((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override bool DirectionVertical
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            // Only the vertical orientation value reads as true; any other orientation reads as
            // false.
            bool result = Module1.aoft((Text2dFeature*)GetNativeFeature()) == TextOrientType.TextOrient_Vertical;
            return result;
        }
        set
        {
            EnsureObject();
            // false writes the orientation enum's zero value.
            SetTextOrient((Text2dFeature*)GetNativeFeature(), value ? TextOrientType.Vertical : 0);
        }
    }

    public override double FontHeight
    {
        get
        {
            EnsureObject();
            return Module1.apno((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // The font height must be greater than zero; for example 0.0 throws.
            if (value <= 0.0)
            {
                throw new ArgumentOutOfRangeException();
            }
            SetTextFontHeight((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override Alignment Alignment
    {
        get
        {
            EnsureObject();
            return Module1.aofs((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            // The alignment value is passed on without a range check.
            SetTextAlignment((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override double WidthScale
    {
        get
        {
            EnsureObject();
            return Module1.aqjq((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            if (value <= 0.0)
            {
                // A width scale of zero or less is refused.
                throw new ArgumentOutOfRangeException();
            }
            SetTextWidthScale((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override double Spacing
    {
        get
        {
            EnsureObject();
            return Module1.aqjl((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // Spacing, like LineSpacing, only needs to be finite; negative values are allowed.
            SetTextSpacing((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override double LineSpacing
    {
        get
        {
            EnsureObject();
            return Module1.aqjm((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            SetTextLineSpacing((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override bool Outline
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            int num = ((Module1.aqjs((Text2dFeature*)GetNativeFeature()) != 0) ? 1 : 0);
            return (byte)num != 0;
        }
        set
        {
            EnsureObject();
            SetTextOutline((Text2dFeature*)GetNativeFeature(), value ? 1 : 0);
        }
    }

    public override bool VerticalReverse
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            int num = ((Module1.aqju((Text2dFeature*)GetNativeFeature()) != 0) ? 1 : 0);
            return (byte)num != 0;
        }
        set
        {
            EnsureObject();
            SetTextVerticalReverse((Text2dFeature*)GetNativeFeature(), value ? 1 : 0);
        }
    }

    public override bool HorizontalReverse
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            int num = ((Module1.aqjw((Text2dFeature*)GetNativeFeature()) != 0) ? 1 : 0);
            return (byte)num != 0;
        }
        set
        {
            EnsureObject();
            SetTextHorizontalReverse((Text2dFeature*)GetNativeFeature(), value ? 1 : 0);
        }
    }

    public override int ColorNumber
    {
        get
        {
            EnsureObject();
            return Module1.alth(GetNativeFeature());
        }
        set
        {
            EnsureObject();
            // The native setter reports failure with 0, which becomes ArgumentException; the Color
            // setter relies on this for its write.
            if (SetFeatureColorNumber(GetNativeFeature(), value) == 0)
            {
                throw new ArgumentException();
            }
        }
    }

    public override double Angle
    {
        get
        {
            EnsureObject();
            return Module1.apnm((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(value);
            // The angle only needs to be finite; it is not reduced to a range here.
            SetTextAngle((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override bool Underline
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            int num = ((Module1.aqjy((Text2dFeature*)GetNativeFeature()) != 0) ? 1 : 0);
            return (byte)num != 0;
        }
        set
        {
            EnsureObject();
            SetTextUnderline((Text2dFeature*)GetNativeFeature(), value ? 1 : 0);
        }
    }

    public override bool Overline
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            int num = ((Module1.aqka((Text2dFeature*)GetNativeFeature()) != 0) ? 1 : 0);
            return (byte)num != 0;
        }
        set
        {
            EnsureObject();
            SetTextOverline((Text2dFeature*)GetNativeFeature(), value ? 1 : 0);
        }
    }

    public override bool Strikeout
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            int num = ((Module1.aqkc((Text2dFeature*)GetNativeFeature()) != 0) ? 1 : 0);
            return (byte)num != 0;
        }
        set
        {
            EnsureObject();
            SetTextStrikeout((Text2dFeature*)GetNativeFeature(), value ? 1 : 0);
        }
    }

    public override unsafe string Text
    {
        get
        {
            EnsureObject();
            return GetTextString((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            if (value == null)
            {
                // null is refused; any other string goes straight to SetTextString.
                throw new ArgumentNullException();
            }
            SetTextString((Text2dFeature*)GetNativeFeature(), value);
        }
    }

    public override unsafe string FontName
    {
        get
        {
            EnsureObject();
            return GetTextFontName((Text2dFeature*)GetNativeFeature());
        }
        set
        {
            EnsureObject();
            if (value == null)
            {
                // A null font name is refused; any other name is passed straight to
                // SetTextFontName.
                throw new ArgumentNullException();
            }
            SetTextFontName((Text2dFeature*)GetNativeFeature(), value);
        }
    }
}
