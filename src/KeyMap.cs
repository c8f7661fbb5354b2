namespace iControl
{
  using System.Windows.Forms;
  using System.Xml.Linq;

  /// <summary>
  /// Class that encapsulates the KeyMap element
  /// </summary>
  internal class KeyMap
  {
    /// <summary>
    /// Names of the element and attributes in the key map XML. The settings window writes Key and
    /// Modifiers through these names.
    /// </summary>
    public const string ElementName = "KeyMap";
    public const string KeyAttributeName = "Key";
    public const string UseAltKeyAttributeName = "UseAltKey";
    public const string UseControlKeyAttributeName = "UseControlKey";
    public const string UseShiftKeyAttributeName = "UseShiftKey";
    public const string CommandAttributeName = "Command";
    public const string ModifierAttributeName = "Modifiers";

    /// <summary>
    /// Converts the current properties into an XElement
    /// </summary>
    /// <returns>XElement encapsulating the current properties</returns>
    public XElement ToXElement()
    {
      // Only Key, Modifiers and Command are written. The separate UseAlt/UseControl/UseShift
      // attribute names are not used here.
      XElement xKeyMap = new XElement(
        ElementName,
        new XAttribute(KeyAttributeName, this.Key),
        new XAttribute(ModifierAttributeName, this.Modifiers),
        new XAttribute(CommandAttributeName, this.Command)
      );

      return xKeyMap;
    }

    public override string ToString()
    {
      // Each flag is true only when that modifier bit is set in Modifiers.
      return string.Format(
        "Key: {0}, UseAltKey: {1}, UseControlKey: {2}, UseShiftKey: {3}",
        this.Key,
        (this.Modifiers & Keys.Alt) == Keys.Alt,
        (this.Modifiers & Keys.Control) == Keys.Control,
        (this.Modifiers & Keys.Shift) == Keys.Shift);
    }

    /// <summary>
    /// Gets the complete key by combining the Key and Modifier values.
    /// </summary>
    public Keys CompleteKey
    {
      // The key code and the modifier flags sit in separate bits of Keys, so OR joins them into
      // one value. For example, Control | A is one combined value.
      get { return this.Modifiers | this.Key; }
    }

    /// <summary>
    /// Gets or sets the System.Windows.Forms.Keys modifier flags
    /// </summary>
    public Keys Modifiers { get; set; }

    /// <summary>
    /// Gets or sets the System.Windows.Forms.Keys value
    /// </summary>
    public Keys Key { get; set; }

    /// <summary>
    /// Gets or sets the ControlCommand to assign for this KeyMap. 
    /// The command will be executed when the Modifiers and Key values
    /// are detected to be pressed simultaneously.
    /// </summary>
    public ControlCommand Command { get; set; }

    /// <summary>
    /// Gets a text description about the current ControlCommand enumerated value
    /// </summary>
    public string CommandText
    {
      // Display text comes from the converter, not from the enum name.
      get { return KeyMapValueConverter.GetEquivalentCommandText(this.Command); }
    }
  }
}
