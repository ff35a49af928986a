// Stand-in for Xamarin.Forms' Color: RGBA values, the named colours the code uses, and FromHex.
using System;
using System.Globalization;

namespace Xamarin.Forms
{
    public struct Color : IEquatable<Color>
    {
        /// <summary>
        /// Components are kept as given, so values outside 0 to 1 stay out of range here;
        /// Xamarin.Forms clamps each one to 0 to 1 in this constructor.
        /// </summary>
        public Color(double r, double g, double b, double a = 1)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public static readonly Color Default = new Color(-1, -1, -1, -1);
        public static readonly Color Transparent = new Color(1, 1, 1, 0);
        public static readonly Color Black = FromRgb(0, 0, 0);
        public static readonly Color White = FromRgb(255, 255, 255);
        public static readonly Color Gray = FromRgb(128, 128, 128);
        public static readonly Color Green = FromRgb(0, 128, 0);
        public static readonly Color Orange = FromRgb(255, 165, 0);
        public static readonly Color DarkOrange = FromRgb(255, 140, 0);
        public static readonly Color Red = FromRgb(255, 0, 0);
        public static readonly Color LightSkyBlue = FromRgb(135, 206, 250);
        public static readonly Color DarkGray = FromRgb(169, 169, 169);

        /// <summary>The platform's accent colour (Android's default).</summary>
        public static readonly Color Accent = FromRgb(255, 64, 129);

        public static Color FromRgb(int r, int g, int b) => new Color(r / 255.0, g / 255.0, b / 255.0);

        public static Color FromHex(string hex)
        {
            hex = hex?.TrimStart('#') ?? "";
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            if (hex.Length != 6 && hex.Length != 8)
                return Default;
            var value = uint.Parse(hex, NumberStyles.HexNumber);
            var a = hex.Length == 8 ? value >> 24 : 255;
            return new Color(((value >> 16) & 255) / 255.0, ((value >> 8) & 255) / 255.0, (value & 255) / 255.0, a / 255.0);
        }

        public string ToHex() => $"#{(int)(A * 255):X2}{(int)(R * 255):X2}{(int)(G * 255):X2}{(int)(B * 255):X2}";

        public bool Equals(Color other) => R == other.R && G == other.G && B == other.B && A == other.A;

        public override bool Equals(object obj) => obj is Color other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(R, G, B, A);

        public static bool operator ==(Color a, Color b) => a.Equals(b);

        public static bool operator !=(Color a, Color b) => !a.Equals(b);

        public override string ToString() => ToHex();
    }
}
