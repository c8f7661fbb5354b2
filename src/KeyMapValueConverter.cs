/*
 * Turns a key-map XML attribute that holds a ControlCommand name into localized display text for
 * WPF binding. Convert parses the attribute's value into a command, and GetEquivalentCommandText
 * maps that command to a resource string. Anything that cannot be read that way shows the error
 * resource string instead.
 */
using System;
using System.Windows.Data;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;

using iControl.Properties;

namespace iControl
{
	[ValueConversion(typeof(XmlAttribute), typeof(String))]
	public class KeyMapValueConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Starts from the error text, which GetEquivalentCommandText returns for null, so a
			// null value or any failure below leaves the error text in place.
			string text = GetEquivalentCommandText(null);

			if (value != null)
			{
				try
				{
					XmlAttribute attribute = (XmlAttribute)value;
					// Enum.Parse also accepts numeric strings: "3" gives Stop, while "99" gives an
					// undefined value that falls to the default case. A value that is not an
					// attribute, or a name that is not in the enum, throws, and the exception is
					// swallowed.
					ControlCommand command = (ControlCommand)Enum.Parse(typeof(ControlCommand), attribute.Value);

					text = GetEquivalentCommandText(command);
				}
				catch (Exception)
				{ }
			}

			return text;
		}

		/// <summary>
		/// No conversion from text back to an attribute is done; null is always returned.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}

		/// <summary>
		/// Public and static, so it can be called without a converter instance; null and values
		/// outside the enum both yield CommandControl_Error.
		/// </summary>
		public static string GetEquivalentCommandText(ControlCommand? command)
		{
			if (command != null)
			{
				switch (command.Value)
				{
					case ControlCommand.None:
						return Resources.CommandControl_None;
					case ControlCommand.Play:
						return Resources.CommandControl_Play;
					case ControlCommand.PlayPause:
						return Resources.CommandControl_PlayPause;
					case ControlCommand.Stop:
						return Resources.CommandControl_Stop;
					case ControlCommand.NextTrack:
						return Resources.CommandControl_NextTrack;
					case ControlCommand.BackTrack:
						return Resources.CommandControl_BackTrack;
					case ControlCommand.PreviousTrack:
						return Resources.CommandControl_PreviousTrack;
					case ControlCommand.ShowHideCurrentTrackInfo:
						return Resources.CommandControl_ShowHideCurrentTrackInfo;
					case ControlCommand.ToggleShuffle:
						return Resources.CommandControl_ToggleShuffle;
					case ControlCommand.ToggleAllSongsRepeat:
						return Resources.CommandControl_ToggleAllSongsRepeat;
					case ControlCommand.FastForward:
						return Resources.CommandControl_FastForward;
					case ControlCommand.Rewind:
						return Resources.CommandControl_Rewind;
					case ControlCommand.Rate0:
						return Resources.CommandControl_Rate0;
					case ControlCommand.Rate1:
						return Resources.CommandControl_Rate1;
					case ControlCommand.Rate2:
						return Resources.CommandControl_Rate2;
					case ControlCommand.Rate3:
						return Resources.CommandControl_Rate3;
					case ControlCommand.Rate4:
						return Resources.CommandControl_Rate4;
					case ControlCommand.Rate5:
						return Resources.CommandControl_Rate5;
					case ControlCommand.IncreaseVolume:
						return Resources.CommandControl_IncreaseVolume;
					case ControlCommand.DecreaseVolume:
						return Resources.CommandControl_DecreaseVolume;
					case ControlCommand.ToggleMute:
						return Resources.CommandControl_ToggleMute;
					case ControlCommand.IncreaseMasterVolume:
						return Resources.CommandControl_IncreaseMasterVolume;
					case ControlCommand.DecreaseMasterVolume:
						return Resources.CommandControl_DecreaseMasterVolume;
					case ControlCommand.ToggleMuteMasterVolume:
						return Resources.CommandControl_ToggleMuteMasterVolume;
					case ControlCommand.OpenSettingsWindow:
						return Resources.CommandControl_OpenSettingsWindow;
					case ControlCommand.OpenQuickSelectWindow:
						return Resources.CommandControl_OpenQuickSelectWindow;
					case ControlCommand.OpenAboutWindow:
						return Resources.CommandControl_OpenAboutWindow;
					case ControlCommand.Quit:
						return Resources.CommandControl_Quit;
					default:
						return Resources.CommandControl_Error;
				}
			}

			return Resources.CommandControl_Error;
		}
	}
}
