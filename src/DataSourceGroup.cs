/*
 * Maps source types to short reliability rating codes for display.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Garvevia
{
    public static class DataSourceGroup
    {
        /// <summary>
        /// Several source types share a code; Trusted and Stream, for example, both give AA.
        /// Reading a type missing from the table through the indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<TypeOfSource, string> RoddenRating = new Dictionary<TypeOfSource, string>
                {
                    {TypeOfSource.Undefined, "?"},{TypeOfSource.Trusted, "AA"},
                    {TypeOfSource.лица_известные_AA, "AA"},{TypeOfSource.события_AA,"AA"},{TypeOfSource.Stream,"AA"}, {TypeOfSource.протоколы_сколько_угодно_записей_inclJaganntist,"A"},
                    {TypeOfSource.лица_биоуказанные_А,"A"},{TypeOfSource.события_que_fue_presenciando_varias_personas_A,"A"},{TypeOfSource.лица_исторические_известные_В,"B"},{TypeOfSource.лица_биоуказанные_В,"B"},{TypeOfSource.лица_историческое_только_указанный_год_С,"C"},
                    {TypeOfSource.лица_по_словам_биографа_С, "C"},{ TypeOfSource.события_краткое_содержание_С, "C"},{TypeOfSource.неизлечимые, "C"},{TypeOfSource.события_DD,"DD"},{TypeOfSource.лица_без_источника_X,"X"},
                    {TypeOfSource.Surgery,"X"},{TypeOfSource.подозрительные_из_прошлого_XX,"XX"},{TypeOfSource.подозрительные_из_современности_XX,"XX"}
                };
    }
}
