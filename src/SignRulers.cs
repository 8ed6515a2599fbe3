/*
 * Holds a sign's two rulers, passed to the base type, plus an exaltation, and compares all three
 * for equality.
 */
using System;

namespace Garvevia;
public class SignRulers: HouseNs, IEquatable<SignRulers> {
	private Body _exaltation;
	public Body Exaltation {
		get => _exaltation;
		// Raises the change notification only when the value actually changes.
		set {
			if (_exaltation == value) {
				return;
			}
			_exaltation = value;
			OnPropertyChanged("Exaltation");
		}
	}
	public SignRulers(Body ruler1, Body ruler2, Body exaltation): base(ruler1, ruler2) => _exaltation = exaltation;
	public SignRulers(): this(Body.None, Body.None, Body.None) {}
	public bool Equals(SignRulers? other) {
		if (Ruler1 != other!.Ruler1) {
			return false;
		}
		return Ruler2 == other.Ruler2 && Exaltation == other.Exaltation;
	}
}
