/*
 * Defines three kinds of text node: words, line breaks and spaces.
 */
namespace OpenTK.Text
{
    enum TextNodeType
    {
        Word,
        LineBreak,
        Space,
    }
}
