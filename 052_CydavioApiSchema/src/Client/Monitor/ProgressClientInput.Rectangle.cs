/*
 * Client-side width and height pair whose two ints are copied unchanged to and from the protobuf
 * Rectangle; no range checks are made, so zero or negative sizes pass through.
 */
using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client.Monitor;

public struct Rectangle
{
    public int Width { get; set; }

    public int Height { get; set; }

    public Rectangle(int width, int height)
    {
        Width = width;
        Height = height;
    }

    public Cydavio.Api.Schema.Actions.Rectangle ToProtobuf()
    {
        return new Cydavio.Api.Schema.Actions.Rectangle
        {
            Width = Width,
            Height = Height,
        };
    }

    public static Rectangle FromProtobuf(Cydavio.Api.Schema.Actions.Rectangle rectangle)
    {
        return new Rectangle(
            rectangle.Width,
            rectangle.Height
        );
    }
}
