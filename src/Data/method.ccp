<?xml version="1.0" encoding="utf-8"?>
<ArrayOfCalcChartPreset>
  <CalcChartPreset Name="Transit" Type="Transit" Days="1" ForDays="1" />
  <CalcChartPreset Name="Converse Transit" Type="Transit" Days="-1" ForDays="1" />
  <CalcChartPreset Name="Secondary Progressions" Type="Progressions" Days="1" ForDays="365.25" />
  <CalcChartPreset Name="Converse Secondary Progressions" Type="Progressions" Days="-1" ForDays="365.25" />
  <CalcChartPreset Name="Tertiary Progressions" Type="Progressions" Days="1" ForDays="27.321661547" />
  <CalcChartPreset Name="Minor Progressions" Type="Progressions" Days="27.321661547" ForDays="365.25" />
  <CalcChartPreset Name="Symbolic Directions" Type="Directions" Degrees="1" Days="1" ForDays="365.25" cs="Ecliptic" />
  <CalcChartPreset Name="Converse Symbolic Directions" Type="Directions" Degrees="-1" Days="1" ForDays="365.25" cs="Ecliptic" />
  <CalcChartPreset Name="Equatorial Directions" Type="Directions" Degrees="1" Days="1" ForDays="365.25" cs="Equatorial" />
  <CalcChartPreset Name="Converse Equatorial Directions" Type="Directions" Degrees="-1" Days="1" ForDays="365.25" cs="Equatorial" />
  <CalcChartPreset Name="Primary Directions" Type="Directions" Degrees="0.98564736" Days="1" ForDays="365.25" cs="Equatorial" />
  <CalcChartPreset Name="Converse Primary Directions" Type="Directions" Degrees="-0.98564736" Days="1" ForDays="365.25" cs="Equatorial" />
  <CalcChartPreset Name="Profections" Type="Directions" Degrees="30" Days="1" ForDays="365.25" cs="Ecliptic" />
  <CalcChartPreset Name="Converse Profections" Type="Directions" Degrees="-30" Days="1" ForDays="365.25" cs="Ecliptic" />
  <CalcChartPreset Name="Solar Arc Directions" Type="ArcDirections" Days="1" ForDays="365.25" cs="Ecliptic" p1="Sun" />
  <CalcChartPreset Name="Lunar Arc Directions" Type="ArcDirections" Days="1" ForDays="365.25" cs="Ecliptic" p1="Moon" />
  <CalcChartPreset Name="Solar Return" Type="Revolution" cs="Ecliptic" p1="Sun" />
  <CalcChartPreset Name="Equatorial Solar Return" Type="Revolution" cs="Equatorial" p1="Sun" />
  <CalcChartPreset Name="Lunar Return" Type="Revolution" cs="Ecliptic" p1="Moon" />
  <CalcChartPreset Name="Lunar Return Progressions" Type="Revolution" Days="1" ForDays="365.25" cs="Ecliptic" p1="Moon" />
  <CalcChartPreset Name="Mercury Return" Type="Revolution" cs="Ecliptic" p1="Mercury" />
  <CalcChartPreset Name="Venus Return" Type="Revolution" cs="Ecliptic" p1="Venus" />
  <CalcChartPreset Name="Mars Return" Type="Revolution" cs="Ecliptic" p1="Mars" />
  <CalcChartPreset Name="Jupiter Return" Type="Revolution" cs="Ecliptic" p1="Jupiter" />
  <CalcChartPreset Name="Phase Lunar Return" Type="PhaseRevolution" cs="Ecliptic" p1="Sun" p2="Moon" />
  <CalcChartPreset Name="Phase Lunar Return Progressions" Type="PhaseRevolution" Days="1" ForDays="365.25" cs="Ecliptic" p1="Sun" p2="Moon" />
  <CalcChartPreset Name="Converse Phase Lunar Return" Type="PhaseRevolution" Days="-1" ForDays="1" cs="Ecliptic" p1="Sun" p2="Moon" />
  <CalcChartPreset Name="New Moon" Type="Phenomena" Degrees="0" cs="Ecliptic" p1="Sun" p2="Moon" />
  <CalcChartPreset Name="Moon First Quarter" Type="Phenomena" Degrees="90" cs="Ecliptic" p1="Sun" p2="Moon" />
  <CalcChartPreset Name="Full Moon" Type="Phenomena" Degrees="180" cs="Ecliptic" p1="Sun" p2="Moon" />
  <CalcChartPreset Name="Moon Last Quarter" Type="Phenomena" Degrees="270" cs="Ecliptic" p1="Sun" p2="Moon" />
  <CalcChartPreset Name="Sun in degree" Type="Phenomena" Degrees="0" cs="Ecliptic" p1="Sun" />
  <CalcChartPreset Name="Moon in degree" Type="Phenomena" Degrees="0" cs="Ecliptic" p1="Moon" />
</ArrayOfCalcChartPreset>
