// Stand-in for Reporter, the in-game log viewer (outside code, not available here): while it exists it
// collects every line written to the console (Debug.Log/print/LogError write there) into its public
// list logs; OnGUIDraw, with no screen to draw on, keeps the last lines in shown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class Reporter : MonoBehaviour
{
	public List<string> logs = new List<string>();
	public List<string> shown = new List<string>();
	public int shownCount = 10;
	LogCatcher catcher;
	TextWriter installed;

	void Awake()
	{
		catcher = new LogCatcher(Console.Out, logs);
		Console.SetOut(catcher);
		installed = Console.Out;
	}

	void OnDestroy()
	{
		if (catcher == null)
		{
			return;
		}
		catcher.logs = null;
		if (Console.Out == installed)
		{
			Console.SetOut(catcher.inner);
		}
	}

	public void OnGUIDraw()
	{
		shown.Clear();
		for (int i = Math.Max(0, logs.Count - shownCount); i < logs.Count; i++)
		{
			shown.Add(logs[i]);
		}
	}

	// writes through to the console and keeps each finished line
	class LogCatcher : TextWriter
	{
		public TextWriter inner;
		public List<string> logs;
		StringBuilder line = new StringBuilder();

		public LogCatcher(TextWriter inner, List<string> logs)
		{
			this.inner = inner;
			this.logs = logs;
		}

		public override Encoding Encoding
		{
			get { return inner.Encoding; }
		}

		public override void Write(char value)
		{
			inner.Write(value);
			Keep(value);
		}

		void Keep(char value)
		{
			if (value == '\n')
			{
				if (logs != null)
				{
					logs.Add(line.ToString().TrimEnd('\r'));
				}
				line.Length = 0;
			}
			else
			{
				line.Append(value);
			}
		}

		public override void Write(string value)
		{
			if (value == null)
			{
				return;
			}
			inner.Write(value);
			foreach (char c in value)
			{
				Keep(c);
			}
		}

		public override void WriteLine(string value)
		{
			Write(value + new string(CoreNewLine));
		}

		public override void Flush()
		{
			inner.Flush();
		}
	}
}
