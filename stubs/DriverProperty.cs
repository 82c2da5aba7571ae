// Stand-in for the host editor's SDK (ComSystem.BaseClasses.EditDriver), which cannot be had:
// the driver's entry class, which keeps each driver's settings while the process runs.
using System;
using System.Collections;

namespace ComSystem.BaseClasses.EditDriver
{
	public class DriverProperty
	{
		static Hashtable m_DriverTbl = new Hashtable();

		//====================================================================
		//
		public virtual IDriverControl NewGUI(uint DriverID, string Group)
		{
			return null;
		}

		//====================================================================
		//
		public virtual uint InQuiry(uint DriverID, string Key)
		// 返値 : 0 when the driver's settings hold Key
		{
			return DriverAPIs(DriverID).ContainsKey(Key) ? 0u : 1u;
		}

		//====================================================================
		//
		public virtual object GetPropertySummary(uint DriverID, string strKey)
		{
			return null;
		}

		//====================================================================
		//
		public virtual object GetPropertyName(uint DriverID)
		{
			return null;
		}

		//====================================================================
		//
		public virtual object GetPropertyMakerName(uint DriverID)
		{
			return null;
		}

		//====================================================================
		//
		public Hashtable DriverAPIs(uint DriverID)
		// 返値 : the settings of that driver (key -> value)
		{
			if (!m_DriverTbl.ContainsKey(DriverID))
			{
				m_DriverTbl[DriverID] = new Hashtable();
			}
			return (Hashtable)m_DriverTbl[DriverID];
		}
	}
}
