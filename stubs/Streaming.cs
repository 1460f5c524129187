// Stand-in for Delphi's component streaming (TReader / TWriter of the Classes unit): the real filer writes every
// published property of a component tree. This one keeps what TStream.ReadComponent / WriteComponent need of it:
// the "TPF0" signature, then the root component's class and name.
using System;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace Elrevia.Vcl
{
	public class TWriter
	{
		private readonly BinaryWriter FWriter;
		public TWriter(TStream Stream, int BufSize) { FWriter = new BinaryWriter(Stream, Encoding.UTF8, true); }

		public void WriteDescendent(Component Root, Component AAncestor)
		{
			FWriter.Write(Encoding.ASCII.GetBytes("TPF0"));
			FWriter.Write(Root.GetType().AssemblyQualifiedName);
			FWriter.Write(Root.Site != null ? Root.Site.Name ?? "" : "");
		}

		public void Free() { FWriter.Dispose(); }
	}

	public class TReader
	{
		private readonly BinaryReader FReader;
		public TReader(TStream Stream, int BufSize) { FReader = new BinaryReader(Stream, Encoding.UTF8, true); }

		/// <summary>Reads the class and name written by TWriter; makes the component when Root is null and names it.</summary>
		public Component ReadRootComponent(Component Root)
		{
			if (Encoding.ASCII.GetString(FReader.ReadBytes(4)) != "TPF0")
				throw new EReadError(Elrevia.Delphi.Units.System.GetResourceString(typeof(Elrevia.Vcl.Units.RTLConsts), "Elrevia.Vcl.RTLConsts:SInvalidImage"));
			Type ClassType = Type.GetType(FReader.ReadString(), true);
			string Name = FReader.ReadString();
			if (Root == null)
				Root = (Component)Activator.CreateInstance(ClassType);
			if (Root.Site == null)
				Root.Site = new TComponentSite(Root, null);
			Root.Site.Name = Name;
			return Root;
		}

		public void Free() { FReader.Dispose(); }
	}
}
