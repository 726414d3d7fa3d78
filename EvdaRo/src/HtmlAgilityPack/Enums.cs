namespace HtmlAgilityPack
{
    /// <summary>
    /// Represents a quote type for an attribute value.
    /// </summary>
    public enum AttributeValueQuote
    {
        /// <summary>
        /// Single quote (').
        /// </summary>
        SingleQuote,
        /// <summary>
        /// Double quote (").
        /// </summary>
        DoubleQuote
    }

    /// <summary>
    /// Represents an HTML element flag.
    /// </summary>
    [System.Flags]
    public enum HtmlElementFlag
    {
        /// <summary>
        /// Specifies that the text of this element is made of CDATA.
        /// </summary>
        CData = 1,
        /// <summary>
        /// Specifies that this element has no end tag.
        /// </summary>
        Empty = 2,
        /// <summary>
        /// Specifies that this element is closed.
        /// </summary>
        Closed = 4,
        /// <summary>
        /// Specifies that this element can overlap another.
        /// </summary>
        CanOverlap = 8,
    }

    /// <summary>
    /// Represents an HTML node type.
    /// </summary>
    public enum HtmlNodeType
    {
        /// <summary>
        /// The root of the document.
        /// </summary>
        Document,
        /// <summary>
        /// The node is an HTML element.
        /// </summary>
        Element,
        /// <summary>
        /// The node is an HTML comment.
        /// </summary>
        Comment,
        /// <summary>
        /// The node is an HTML text node.
        /// </summary>
        Text
    }

    /// <summary>
    /// Represents a condition that raised a parsing error.
    /// </summary>
    public enum HtmlParseErrorCode
    {
        /// <summary>
        /// Chunk has not been closed.
        /// </summary>
        TagNotClosed,
        /// <summary>
        /// Chunk has not been opened.
        /// </summary>
        TagNotOpened,
        /// <summary>
        /// Invalid charset has been detected.
        /// </summary>
        CharsetMismatch,
        /// <summary>
        /// End tag is not required and must be removed.
        /// </summary>
        EndTagNotRequired,
        /// <summary>
        /// End tag is not expected at this place.
        /// </summary>
        EndTagInvalidHere
    }

    /// <summary>
    /// Represents a type of mixed XML/Code document fragment
    /// </summary>
    public enum MixedCodeDocumentFragmentType
    {
        /// <summary>
        /// Code
        /// </summary>
        Code,

        /// <summary>
        /// Text
        /// </summary>
        Text
    }
}
