/*
 * Sorts Dignity values into groups. DignityGroup holds static sets for essential dignities,
 * debilities and mutual receptions, plus Essential as their union with Peregrine. DigColumns folds
 * each detailed dignity into one column dignity. BodyDignityScore carries a body, its dignity, an
 * integer score and a list of DignityInfo entries, each pairing a DignityPair with another body.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
  public static class DignityGroup
  {

    public static HashSet<Dignity> EssentialDignities = new HashSet<Dignity> {
      Dignity.HouseSignificator, Dignity.HouseSignificator2, Dignity.HouseRuler, Dignity.HouseCoRuler, Dignity.Ruler, Dignity.CoRuler, Dignity.Exaltation,
          Dignity.Friendship, Dignity.TriplicityInSect, Dignity.TriplicityOutSect,
        Dignity.TriplicityExtra,Dignity.Term, Dignity.Face, Dignity.Degree,
        Dignity.Neutral
    };

    public static HashSet<Dignity> EssentialDebilities = new HashSet<Dignity> {
      Dignity.Enmity, Dignity.Fall, Dignity.Detriment
    };

    public static HashSet<Dignity> MutualReceptions = new HashSet<Dignity> {
      Dignity.RulershipMR, Dignity.ExaltationMR,
      Dignity.TermMR, Dignity.FaceMR, Dignity.OtherMR
    };

    /// <summary>
    /// Static initializers run in textual order, so the three source sets must stay declared above
    /// this one, or Concat gets null and type initialization fails. Duplicates collapse in the
    /// HashSet, and Peregrine is the only added member.
    /// </summary>
    public static HashSet<Dignity> Essential = new HashSet<Dignity>(
      EssentialDignities
      .Concat(EssentialDebilities)
      .Concat(MutualReceptions)
      .Concat(new Dignity[] { Dignity.Peregrine })
    );

    public static HashSet<Dignity> Integral= new HashSet<Dignity> {
      Dignity.Rulership, Dignity.Triplicity
    };

    /// <summary>
    /// Several keys share one column; for example, TriplicityInSect and TriplicityExtra both give
    /// Triplicity. Neutral, Friendship, OtherMR, the debilities and Peregrine have no entry, so the
    /// indexer throws KeyNotFoundException for them.
    /// </summary>
    public static Dictionary<Dignity, Dignity> DigColumns = new Dictionary<Dignity, Dignity>
    {
      { Dignity.Ruler, Dignity.Rulership },
      { Dignity.CoRuler, Dignity.Rulership },
      { Dignity.RulershipMR, Dignity.Rulership },

      { Dignity.TriplicityInSect, Dignity.Triplicity },
      { Dignity.TriplicityOutSect, Dignity.Triplicity },
      { Dignity.TriplicityExtra, Dignity.Triplicity },

      { Dignity.Exaltation, Dignity.Exaltation },
      { Dignity.ExaltationMR, Dignity.Exaltation },

      { Dignity.Term, Dignity.Term },
      { Dignity.TermMR, Dignity.Term },

      { Dignity.Face, Dignity.Face },
      { Dignity.FaceMR, Dignity.Face },

      { Dignity.HouseSignificator, Dignity.HouseSignificator },
      { Dignity.HouseSignificator2, Dignity.HouseSignificator },
      { Dignity.HouseRuler, Dignity.HouseRuler },
      { Dignity.HouseCoRuler, Dignity.HouseRuler },
    };
  }

  // information about the object's dignity 
  public class BodyDignityScore
  {
    public Body Obj {get;set;}
    public Dignity Dign {get;set;}
    public int Score {get;set;}
    public List<DignityInfo> InfoList { get; set; }
  }

  public class DignityPair
  {
    public Dignity Dig1 { get; set; } // dignity of planet on it's location (ruler, exaltation, fall etc)
    public Dignity Dig2 { get; set; } // dignity in the sign (ruler triplicity, term, face)
  }

  public class DignityInfo
  {
    public DignityPair DigPair { get; set; }
    public Body OtherObj { get; set; }
  }

}
