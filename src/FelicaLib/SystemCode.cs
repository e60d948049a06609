/*
 * Defines the polling system code, whose only member is 0xffff.
 */

namespace FelicaLib {
	enum SystemCode {
		Any = 0xffff
	}
}
