// Stand-in for the host editor's SDK (ComSystem.BaseClasses.EditDriver), which cannot be had:
// the page interface that DriverProperty.NewGUI hands to the host.
using System;

namespace ComSystem.BaseClasses.EditDriver
{
	public interface IDriverControl
	{
	}
}
