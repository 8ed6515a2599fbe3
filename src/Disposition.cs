using System.Collections.Generic;
using System.Linq;

namespace Garvevia
{
    /// <summary>Dictionary from dignities to planets</summary>
    public class Disposition : Dictionary<Dignity, BodySet>
    {
    }
}
