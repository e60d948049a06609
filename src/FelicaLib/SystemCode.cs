/*
 * Maps short aliases onto framework types and defines a polling system code, whose only member is
 * 0xffff.
 */
using Msg = System.Int32;
using HANDLE = System.IntPtr;
using System;
using System.Windows.Forms;
using FelicaLib;

namespace FelicaLib {
	enum SystemCode {
		Any = 0xffff
	}
}
