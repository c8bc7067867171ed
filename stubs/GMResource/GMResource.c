/*
 * Stand-in for GMResource.dll, the Windows-only native fitting library that
 * CALDERA/src/GM.cs calls through DllImport. Built with gcc into libGMResource.so, which Mono
 * finds beside the program for DllImport("GMResource.dll"). Only the functions the program calls:
 *
 *   PolyMax                              length of a Chebyshev coefficient buffer
 *   Version                              API version that GM.VersionOK expects (4)
 *   ForwardCTransform/InverseCTransform  least-squares Chebyshev fit of the points up to an order,
 *                                        and the curve rebuilt from order + 1 coefficients
 *   FitOneGaussian/ConstructGaussian     Levenberg-Marquardt fit of
 *                                        a0 + a1.exp(-(t - mean)^2 / (2.sigma^2)), t = 0..n-1,
 *                                        from a peak start and a dip start, the better kept,
 *                                        and the curve rebuilt from the parameters
 *
 * Gaussian parameter slots: p[2] = a0 (offset), p[3] = a1 (amplitude), p[4] = mean (centre),
 * p[5] = sigma (width); p[0] and p[1] are reserved and set to 0. FitOneGaussian returns the number
 * of iterations of the kept descent (>= 0) on success, -1 for bad arguments and -2 when the fit
 * gives no finite result.
 * On x86-64 Linux there is one calling convention, so GM.cs's StdCall and Cdecl entries both fit.
 *
 * Build: gcc -shared -fPIC -O2 -o libGMResource.so GMResource.c -lm
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define POLY_MAX 32

int PolyMax(void) { return POLY_MAX; }

int Version(void) { return 4; }

/* Sample i of n mapped onto [-1, 1], where the Chebyshev polynomials live. */
static double unit_x(int i, int n) { return n > 1 ? 2.0 * i / (n - 1) - 1.0 : 0.0; }

/* Least-squares Chebyshev series of degree nPolynomials; coef[0..nPolynomials] out. */
void ForwardCTransform(const double *points, double *coef, int nPoints, int nPolynomials)
{
    int order = nPolynomials < POLY_MAX - 1 ? nPolynomials : POLY_MAX - 1;
    if (order < 0 || nPoints <= 0)
        return;
    for (int k = 0; k <= order; k++)
        coef[k] = 0.0;
    int m = order + 1 < nPoints ? order + 1 : nPoints; /* no more terms than points */
    double *a = malloc(sizeof(double) * nPoints * m), *b = malloc(sizeof(double) * nPoints);
    if (!a || !b) {
        free(a);
        free(b);
        return;
    }
    /* Column-major basis matrix a[k*n + i] = T_k(x_i), by the three-term recurrence. */
    for (int i = 0; i < nPoints; i++) {
        double x = unit_x(i, nPoints);
        b[i] = points[i];
        a[i] = 1.0;
        if (m > 1)
            a[nPoints + i] = x;
        for (int k = 2; k < m; k++)
            a[k * nPoints + i] = 2.0 * x * a[(k - 1) * nPoints + i] - a[(k - 2) * nPoints + i];
    }
    /* Householder QR, applying each reflection to b as well. */
    for (int k = 0; k < m; k++) {
        double *col = a + k * nPoints, norm = 0.0;
        for (int i = k; i < nPoints; i++)
            norm += col[i] * col[i];
        norm = sqrt(norm);
        if (norm == 0.0)
            continue;
        double alpha = col[k] > 0 ? -norm : norm;
        col[k] -= alpha; /* v = x - alpha.e_k, stored in place */
        double vv = 0.0;
        for (int i = k; i < nPoints; i++)
            vv += col[i] * col[i];
        for (int j = k + 1; j <= m; j++) {
            double *c = j < m ? a + j * nPoints : b, s = 0.0;
            for (int i = k; i < nPoints; i++)
                s += col[i] * c[i];
            s = 2.0 * s / vv;
            for (int i = k; i < nPoints; i++)
                c[i] -= s * col[i];
        }
        col[k] = alpha; /* R's diagonal entry */
    }
    /* Back substitution R.coef = Q'b. */
    for (int k = m - 1; k >= 0; k--) {
        double s = b[k];
        for (int j = k + 1; j < m; j++)
            s -= a[j * nPoints + k] * coef[j];
        coef[k] = a[k * nPoints + k] != 0.0 ? s / a[k * nPoints + k] : 0.0;
    }
    free(a);
    free(b);
}

/* des[0..nt-1] = sum of coef[k].T_k(x) for k < nch, by Clenshaw's recurrence. */
void InverseCTransform(double *des, const double *coef, int nt, int nch)
{
    if (nch > POLY_MAX)
        nch = POLY_MAX;
    for (int i = 0; i < nt; i++) {
        double x = unit_x(i, nt), b1 = 0.0, b2 = 0.0;
        for (int k = nch - 1; k >= 1; k--) {
            double b0 = coef[k] + 2.0 * x * b1 - b2;
            b2 = b1;
            b1 = b0;
        }
        des[i] = nch > 0 ? coef[0] + x * b1 - b2 : 0.0;
    }
}

static double gaussian(const double *q, double t)
{
    double d = (t - q[2]) / q[3];
    return q[0] + q[1] * exp(-0.5 * d * d);
}

static double sum_squares(const double *q, const double *y, int n)
{
    double s = 0.0;
    for (int t = 0; t < n; t++) {
        double r = y[t] - gaussian(q, t);
        s += r * r;
    }
    return s;
}

/* Solves the 4x4 system m.x = v by Gaussian elimination with partial pivoting; 0 if singular. */
static int solve4(double m[4][4], double v[4], double x[4])
{
    for (int c = 0; c < 4; c++) {
        int p = c;
        for (int r = c + 1; r < 4; r++)
            if (fabs(m[r][c]) > fabs(m[p][c]))
                p = r;
        if (m[p][c] == 0.0)
            return 0;
        for (int k = 0; k < 4; k++) {
            double tmp = m[c][k];
            m[c][k] = m[p][k];
            m[p][k] = tmp;
        }
        double tmp = v[c];
        v[c] = v[p];
        v[p] = tmp;
        for (int r = c + 1; r < 4; r++) {
            double f = m[r][c] / m[c][c];
            for (int k = c; k < 4; k++)
                m[r][k] -= f * m[c][k];
            v[r] -= f * v[c];
        }
    }
    for (int r = 3; r >= 0; r--) {
        double s = v[r];
        for (int k = r + 1; k < 4; k++)
            s -= m[r][k] * x[k];
        x[r] = s / m[r][r];
    }
    return 1;
}

/* Levenberg-Marquardt descent of sum_squares from q (offset, amplitude, mean, sigma), in place;
 * returns the iterations taken and leaves the final sum of squares in *err. */
static int descend(double q[4], const double *y, int n, double *err)
{
    double lambda = 1e-3;
    int it;
    *err = sum_squares(q, y, n);
    for (it = 0; it < 500; it++) {
        double jtj[4][4] = {{0}}, jtr[4] = {0};
        for (int t = 0; t < n; t++) {
            double d = (t - q[2]) / q[3], e = exp(-0.5 * d * d);
            double g[4] = {1.0, e, q[1] * e * d / q[3], q[1] * e * d * d / q[3]};
            double r = y[t] - (q[0] + q[1] * e);
            for (int i = 0; i < 4; i++) {
                jtr[i] += g[i] * r;
                for (int k = 0; k < 4; k++)
                    jtj[i][k] += g[i] * g[k];
            }
        }
        int better = 0;
        while (lambda < 1e12) {
            double m[4][4], v[4], step[4], trial[4];
            memcpy(m, jtj, sizeof m);
            memcpy(v, jtr, sizeof v);
            for (int i = 0; i < 4; i++)
                m[i][i] += lambda * (jtj[i][i] > 0 ? jtj[i][i] : 1.0);
            if (solve4(m, v, step)) {
                for (int i = 0; i < 4; i++)
                    trial[i] = q[i] + step[i];
                double trial_err = trial[3] != 0.0 ? sum_squares(trial, y, n) : NAN;
                if (trial_err <= *err) {
                    better = *err - trial_err > 1e-12 * (*err + 1e-300);
                    memcpy(q, trial, 4 * sizeof *q);
                    *err = trial_err;
                    lambda = lambda / 10 > 1e-12 ? lambda / 10 : 1e-12;
                    break;
                }
            }
            lambda *= 10;
        }
        if (!better)
            break;
    }
    return it;
}

/* Fits one Gaussian over t = 0..Points-1; parameters into Fitted_parameters[2..5]. The descent
 * starts twice, from a peak at the highest point and from a dip at the lowest, and keeps the
 * smaller sum of squares: on a step or a slope either shape can fit, and one start alone may
 * stop in the worse of the two. */
int FitOneGaussian(int Gaussians, int Points, const double *y, double *Fitted_parameters)
{
    if (Gaussians != 1 || Points < 4 || !y || !Fitted_parameters)
        return -1;
    int n = Points, edge = n / 20 > 0 ? n / 20 : 1;
    /* Start: offset from the two ends, amplitude from it to the extreme point, width from the
     * number of points beyond half that departure (the full width at half maximum). */
    double base = 0.0;
    for (int t = 0; t < edge; t++)
        base += y[t] + y[n - 1 - t];
    base /= 2 * edge;
    int hi = 0, lo = 0;
    for (int t = 1; t < n; t++) {
        if (y[t] > y[hi])
            hi = t;
        if (y[t] < y[lo])
            lo = t;
    }
    double best[4], best_err = NAN;
    int iterations = 0;
    for (int s = 0; s < 2; s++) {
        int top = s == 0 ? hi : lo;
        double amp = y[top] - base;
        int wide = 0;
        for (int t = 0; t < n; t++)
            if ((y[t] - base) * amp > 0.5 * amp * amp)
                wide++;
        double q[4] = {base, amp, top, wide > 2 ? wide / 2.3548 : 1.0}, err;
        int it = descend(q, y, n, &err);
        if (s == 0 || isnan(best_err) || err < best_err) {
            memcpy(best, q, sizeof best);
            best_err = err;
            iterations = it;
        }
    }
    best[3] = fabs(best[3]);
    for (int i = 0; i < 4; i++)
        if (!isfinite(best[i]))
            return -2;
    Fitted_parameters[0] = 0.0;
    Fitted_parameters[1] = 0.0;
    memcpy(Fitted_parameters + 2, best, sizeof best);
    return iterations;
}

/* ConstructedFunction[t] = a0 + a1.exp(-(t - mean)^2 / (2.sigma^2)) for t = 0..Points-1. */
void ConstructGaussian(int Gaussians, int Points, double *ConstructedFunction,
                       const double *ConstructionParameters)
{
    for (int t = 0; t < Points; t++)
        ConstructedFunction[t] = gaussian(ConstructionParameters + 2, t);
}
