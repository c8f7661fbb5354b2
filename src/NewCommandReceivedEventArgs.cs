/*
 * Carries one InterfaceCommand plus an optional Tag, such as a track, a star count or a status
 * text; the one-argument constructor leaves Tag null.
 */
using System;

namespace iControl
{
	public class NewCommandReceivedEventArgs : EventArgs
	{
		InterfaceCommand m_Command;
		object m_Tag;


		public NewCommandReceivedEventArgs(InterfaceCommand command)
		{
			m_Command = command;
		}

		public NewCommandReceivedEventArgs(InterfaceCommand command, object tag)
			: this(command)
		{
			m_Tag = tag;
		}


		public InterfaceCommand Command
		{
			get { return m_Command; }
		}

		public object Tag
		{
			get { return m_Tag; }
		}
	}
}
