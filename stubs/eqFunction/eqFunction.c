/*
 * Stand-in for the vendor's eqFunction.dll / eqFunction_x64.dll (calcForecast, calcForecast_x64),
 * built with gcc into libeqFunction.so and libeqFunction_x64.so beside the exe, where mono finds
 * them for Form1.setQuake's DllImport.
 *
 * Forecast at one place for one hypocentre:
 *   - epicentral distance: great circle on a sphere of R = 6371 km;
 *   - hypocentral distance X from it and the depth;
 *   - P and S arrival seconds after origin time at fixed speeds of 7.0 and 4.0 km/s;
 *   - peak ground velocity on the Vs = 600 m/s base from Si and Midorikawa (1999),
 *       log10 PGV600 = 0.58 M + 0.0038 D - 1.29 - log10(X + 0.0028 * 10^(0.5 M)) - 0.002 X,
 *     times cAmp, the site amplification, for the surface;
 *   - instrumental intensity from Midorikawa et al. (1999): I = 2.68 + 1.72 log10 PGV.
 * Return codes, as setQuake reads them: 0 computed; 1 input outside the range (depth below 0 or
 * 150 km or more, magnitude not in (0, 10], a position off the globe, cAmp not above 0);
 * 2 epicentral distance, 3 hypocentral distance, 4 base velocity not a usable number.
 */
#include <math.h>

#define EARTH_RADIUS_KM 6371.0
#define VP_KM_S 7.0
#define VS_KM_S 4.0

int calcForecast(double eLat, double eLon, int eDep, double eMag, double cLat, double cLon,
                 double cAmp, double *seis, double *ptime, double *stime)
{
    const double rad = M_PI / 180.0;
    double cosDelta, delta, x, pgv600, pgv, intensity;

    if (eDep < 0 || eDep >= 150 || !(eMag > 0.0 && eMag <= 10.0) || !(cAmp > 0.0) ||
        fabs(eLat) > 90.0 || fabs(cLat) > 90.0 || fabs(eLon) > 180.0 || fabs(cLon) > 180.0)
    {
        return 1;
    }

    cosDelta = sin(eLat * rad) * sin(cLat * rad) + cos(eLat * rad) * cos(cLat * rad) * cos((eLon - cLon) * rad);
    if (cosDelta > 1.0) cosDelta = 1.0;
    if (cosDelta < -1.0) cosDelta = -1.0;
    delta = EARTH_RADIUS_KM * acos(cosDelta);
    if (!isfinite(delta))
    {
        return 2;
    }

    x = sqrt(delta * delta + (double)eDep * eDep);
    if (!isfinite(x))
    {
        return 3;
    }

    pgv600 = pow(10.0, 0.58 * eMag + 0.0038 * eDep - 1.29 - log10(x + 0.0028 * pow(10.0, 0.5 * eMag)) - 0.002 * x);
    if (!isfinite(pgv600) || pgv600 <= 0.0)
    {
        return 4;
    }

    pgv = pgv600 * cAmp;
    intensity = 2.68 + 1.72 * log10(pgv);
    *seis = intensity < 0.0 ? 0.0 : intensity;
    *ptime = x / VP_KM_S;
    *stime = x / VS_KM_S;
    return 0;
}

int calcForecast_x64(double eLat, double eLon, int eDep, double eMag, double cLat, double cLon,
                     double cAmp, double *seis, double *ptime, double *stime)
{
    return calcForecast(eLat, eLon, eDep, eMag, cLat, cLon, cAmp, seis, ptime, stime);
}
