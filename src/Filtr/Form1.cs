/*
 * Builds a random sample, derives three averaged series from it and plots them with ZedGraph when
 * the form loads. DrawGraf fills the raw series, then block means of three samples, then a
 * 50-point moving average that overwrites data_real in place, then block root mean squares
 * computed from that overwritten data. Filter_SMA keeps its window in Filter_Buffer between calls,
 * so each output depends on every earlier call. Only the raw and moving-average curves are shown;
 * the other two are added but hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace Filtr
{
    public partial class Form1 : Form
    {
        #region поля
        /// <summary>
        /// Window length of the moving average; it also sizes Filter_Buffer, which works because
        /// static fields are initialised before instance fields.
        /// </summary>
        private static int FILTER_SMA_ORDER = 50;

        PointPairList list_sample = new PointPairList();
        LineItem cursample;
        List<double> data_real = new List<double>();

        PointPairList list_sample_mean = new PointPairList();
        LineItem cursample_mean;
        List<double> data_real_mean = new List<double>();

        PointPairList list_sample_sma = new PointPairList();
        LineItem cursample_sma;
        List<double> data_real_sma = new List<double>();

        PointPairList list_sample_rms = new PointPairList();
        LineItem cursample_rms;
        List<double> data_real_rms = new List<double>();

        GraphPane pane;
        /// <summary>
        /// Holds the last FILTER_SMA_ORDER inputs, oldest at index 0, and starts as all zeros.
        /// </summary>
        double[] Filter_Buffer = new double[FILTER_SMA_ORDER];
        int axis1;
        #endregion
#region инициализация
        public Form1()
        {
            InitializeComponent();
          
        }
        #endregion
        #region события
        private void Form1_Load(object sender, EventArgs e)
        {
            DrawGraf();
        }
        #endregion        
        #region Рисование
        /// <summary>
        /// Clears the given list and refills it with 10001 integers from 0 to 999, returning the
        /// same list.
        /// </summary>
        List<double> RandSample(List<double> dat)
        {
       
            Random r1 = new Random();
            dat.Clear();
            for (int i = 0; i <= 10000; i++)
            {
                dat.Add(r1.Next(0, 1000));
            }
            return dat;
        }
        
        /// <summary>
        /// Stores the new value in the last slot, averages every slot, then shifts the window one
        /// place left to free that slot. Because the buffer starts at zero, the first call returns
        /// For_Filtered/50, and the window only holds real data from the 50th call on.
        /// </summary>
        double Filter_SMA(double For_Filtered)
        {
            // Проигрываем вектор на 1 позицию
            Filter_Buffer[FILTER_SMA_ORDER - 1] = For_Filtered;
            //Рассчет взвешенной суммы для вебудей подачи на выход
            double Filtered = 0;
            for (int i = 0; i < FILTER_SMA_ORDER; i++) Filtered += Filter_Buffer[i];
            Filtered /= FILTER_SMA_ORDER;
            for (int i = 0; i < FILTER_SMA_ORDER - 1; i++) Filter_Buffer[i] = Filter_Buffer[i + 1];
            return Filtered;
        }
        void DrawGraf()
        {
            
            pane = zedGraphControl1.GraphPane;
            pane.CurveList.Clear();
            pane = zedGraphControl1.GraphPane;
            pane.Title.IsVisible = false;
            pane.XAxis.Title.IsVisible = false;
            pane.YAxisList.Clear();

            // Index of the only Y axis, which every curve is bound to below.
            axis1 = pane.AddYAxis("Axis 1");

            data_real = RandSample(data_real);
           

                for (int i = 0; i < data_real.Count; i++ )
                {
                    // X is the 1-based position of the sample.
                    list_sample.Add(list_sample.Count + 1, data_real[i]);
                }
                int m = 0;
                double da = 0;
                // Adds three samples, and on the next index emits their mean without adding that
                // index's sample. One point comes from every four inputs, so 10001 samples give
                // 2500 points and the last sample is never emitted.
                for (int i = 0; i < data_real.Count; i++)
                {
                    if(m<3)
                    {
                        da += data_real[i];
                        m++;
                    }
                    else
                    {
                        da=da/m;
                        list_sample_mean.Add(list_sample_mean.Count + 1, da);
                        m = 0;
                        da = 0;
                    }
                }

                // Overwrites data_real in place, so the loop below works on smoothed values rather
                // than raw ones.
                for (int i = 0; i < data_real.Count; i++)
                {
                    data_real[i] = Filter_SMA(data_real[i]);
                    list_sample_sma.Add(list_sample_sma.Count + 1, data_real[i]);
                }

                m = 0;
                double dg = 0;
                // Same grouping as the mean loop, but each point is the square root of the mean of
                // three squared values.
                for (int i = 0; i < data_real.Count; i++)
                {
                    if (m < 3)
                    {
                        dg += Math.Pow(data_real[i], 2) ;
                        m++;
                    }
                    else
                    {
                        dg = Math.Sqrt(dg / m);
                        list_sample_rms.Add(list_sample_rms.Count + 1, dg);
                        m = 0;
                        dg = 0;
                    }
                }
                cursample = pane.AddCurve("Данные без фильтрации", list_sample,
                    Color.Black, SymbolType.None);
                cursample_mean = pane.AddCurve("Среднеарифметическое", list_sample_mean,
                   Color.Red, SymbolType.None);
                
                cursample_sma = pane.AddCurve("Скользящее среднее", list_sample_sma,
                   Color.Blue, SymbolType.None);
                cursample_rms = pane.AddCurve("Среднеквадратичное", list_sample_rms,
                  Color.Green, SymbolType.None);

                cursample.Line.Width = 1;
                cursample.YAxisIndex = axis1;

                cursample_mean.Line.Width = 5;
                cursample_mean.YAxisIndex = axis1;
                cursample_sma.Line.Width = 5;
                cursample_sma.YAxisIndex = axis1;
                cursample_rms.Line.Width = 5;
                cursample_rms.YAxisIndex = axis1;
                                   
                pane.YAxisList[axis1].Title.IsVisible = false;
                pane.YAxisList[axis1].Scale.FontSpec.Size = 7;
                // Hidden curves stay in the pane with their labels hidden in the legend.
                cursample_mean.IsVisible = false;
                cursample_mean.Label.IsVisible = false;               
                cursample_rms.IsVisible = false;
                cursample_rms.Label.IsVisible = false;

                // The Y range matches the values RandSample produces; the X range shows only the
                // first 200 samples.
                pane.YAxisList[axis1].Scale.Min = 0;
                pane.YAxisList[axis1].Scale.Max = 1000;

                pane.XAxis.Scale.Min = 0;
                pane.XAxis.Scale.Max = 200;
                // AxisChange recalculates the axes after the curves are added; Invalidate repaints
                // the control.
                zedGraphControl1.AxisChange();
            zedGraphControl1.Invalidate();
          
           
        }
#endregion

    }
}
