using System;
using System.Timers;
using System.Windows.Forms;
using Tekla.Structures.Model;

/// <summary>
/// Плагин для создания расширеннного диспетчера чертежей
/// </summary>

namespace EvdaRo.AdvancedDrawingManager
{
  /// <summary>
  /// Класс для запуска PluginMethods.Run.
  /// Вынесен отдельно чтобы его настройка везде была одна
  /// </summary>
  public class ADMRun
  {
    /// <summary>
    /// Запрет конструктора класса по умолчанию
    /// </summary>
    private ADMRun() { } // ADMRun()

    /// <summary>
    /// Вызов скрипта выполняющего все необходимые действия при инкрементном
    /// обновлении
    /// </summary>
    /// <remarks>System.STAThread - для поддержки однопоточности.</remarks>
    [System.STAThread]
    public static void Run()
    {
      // A second start while the manager is open returns at once: Plugin.Run does nothing then,
      // and a second form over the same shared data would clear it for both when closed.
      if (ADMGlobal.IsRunning) return;
      // Visual styles and text rendering must be set before any form is created, otherwise they
      // have no effect.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      AdvancedDrawingManagerPlugin Plugin = new EvdaRo.AdvancedDrawingManagerPlugin();
      // Only the data is set up here; the form is shown below in a message loop of its own.
      Plugin.Run(false);
        Application.Run(new EvdaRo.AdvancedDrawingManager.AdvancedDrawingManagerForm());
    }// Run()
  }// ADMRun
}// EvdaRo
